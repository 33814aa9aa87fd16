/*
 * Stand-in for the card reader library Library.dll, which these machines lack; it is not the
 * reader. The inserted card is the folder that the environment variable CARD_DIR names: the file
 * CardType holds 1 (MyKad) or 2 (MyKid), and each other file, named after a getter, holds the
 * bytes that the card gives for that field.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

static int mykid_read;

/* Copies at most *size bytes of the card's field into buffer and sets *size to the length copied. */
static int read_field(const char *name, unsigned char *buffer, intptr_t *size)
{
	const char *card = getenv("CARD_DIR");
	char path[4096];
	FILE *file;

	snprintf(path, sizeof path, "%s/%s", card ? card : "", name);
	if (!card || !(file = fopen(path, "rb"))) {
		*size = 0;
		return -1;
	}
	*size = (intptr_t)fread(buffer, 1, *size > 0 ? (size_t)*size : 0, file);
	fclose(file);
	return *size > 0 ? 0 : -1;
}

int GetCardType(void)
{
	unsigned char type[16] = { 0 };
	intptr_t size = sizeof type - 1;

	return read_field("CardType", type, &size) == 0 ? atoi((const char *)type) : 0;
}

int ReadMyKid(void)
{
	mykid_read = GetCardType() == 2;
	return mykid_read ? 0 : -1;
}

int ResetBuffer(void)
{
	mykid_read = 0;
	return 0;
}

#define MYKAD_GETTER(name) int name(unsigned char *buffer, intptr_t *size) { return read_field(#name, buffer, size); }
#define MYKID_GETTER(name) int name(unsigned char *buffer, intptr_t *size) { if (mykid_read) return read_field(#name, buffer, size); *size = 0; return -1; }

MYKAD_GETTER(MyKad_GetRace)
MYKAD_GETTER(MyKad_GetAddress1)
MYKAD_GETTER(MyKad_GetAddress2)
MYKAD_GETTER(MyKad_GetAddress3)
MYKAD_GETTER(MyKad_GetPostcode)
MYKAD_GETTER(MyKad_GetCity)
MYKAD_GETTER(MyKad_GetState)
MYKAD_GETTER(MyKad_GetReligion)
MYKAD_GETTER(MyKad_GetCitizenshipStatus)
MYKAD_GETTER(MyKad_GetHandCode)
MYKAD_GETTER(MyKad_GetPhoto)
MYKAD_GETTER(MyKad_GetGender)
MYKAD_GETTER(MyKad_GetFingerPrint)

MYKID_GETTER(MyKid_JPN1_Version)
MYKID_GETTER(MyKid_GetKPTNo)
MYKID_GETTER(MyKid_GetName)
MYKID_GETTER(MyKid_GetGender)
MYKID_GETTER(MyKid_GetCitizenship)
MYKID_GETTER(MyKid_GetAddress1)
MYKID_GETTER(MyKid_GetAddress2)
MYKID_GETTER(MyKid_GetAddress3)
MYKID_GETTER(MyKid_GetPostcode)
MYKID_GETTER(MyKid_GetCity)
MYKID_GETTER(MyKid_GetState)
MYKID_GETTER(MyKid_GetDateOfBirth)
MYKID_GETTER(MyKid_GetPlaceOfBirth1)
