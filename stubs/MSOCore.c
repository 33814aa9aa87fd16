/*
 * Stand-in for the fingerprint sensor library MSOCore.dll, which these machines lack; it is not
 * the sensor. It keeps the templates it is given and takes the finger placed on the sensor from
 * the file that the environment variable FINGER_FILE names: the finger matches when its bytes
 * equal a loaded template.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define MSO_OK 0
#define MSOERR_NO_HIT -8
#define MSOERR_MEMORY_PC -6
#define MSOERR_DB_FULL -10
#define MSOERR_TIMEOUT -19
#define MSOERR_NO_REGISTERED_TEMPLATE -20
#define MSOERR_CMDE_ABORTED -26

/* RALSALIO_COMMAND */
#define RALSALIO_MOVE_NO_FINGER 0
#define RALSALIO_REMOVE_FINGER 7
#define RALSALIO_FINGER_OK 8

#define MAX_TEMPLATES 256
#define FINGER_MAX 4096
#define TIMEOUT_MS 3000
#define POLL_MS 100

typedef void (*notification_callback)(int command);

static notification_callback notify;
static unsigned char *templates[MAX_TEMPLATES];
static int template_sizes[MAX_TEMPLATES];
static int template_count;
static volatile int aborted;

static void send_notification(int command)
{
	if (notify)
		notify(command);
}

int InitRalsalioBiometric(intptr_t fpWndHandle, intptr_t msgWndHandle)
{
	return MSO_OK;
}

int SetCommandNotificationCallback(notification_callback callback)
{
	notify = callback;
	return MSO_OK;
}

int AddTemplateItem(int templateType, const unsigned char *data, int size, unsigned char *index)
{
	if (template_count == MAX_TEMPLATES)
		return MSOERR_DB_FULL;
	templates[template_count] = malloc(size);
	if (!templates[template_count])
		return MSOERR_MEMORY_PC;
	memcpy(templates[template_count], data, size);
	template_sizes[template_count] = size;
	*index = (unsigned char)template_count++;
	return MSO_OK;
}

int ClearTemplateList(void)
{
	while (template_count > 0)
		free(templates[--template_count]);
	return MSO_OK;
}

int AbortVerifyFingerprint(void)
{
	aborted = 1;
	return MSO_OK;
}

int VerifyFingerprint(intptr_t *size)
{
	const char *path = getenv("FINGER_FILE");
	unsigned char finger[FINGER_MAX];
	size_t length;
	FILE *file = NULL;
	int waited, i;

	if (template_count == 0)
		return MSOERR_NO_REGISTERED_TEMPLATE;
	for (waited = 0; !aborted && !(path && (file = fopen(path, "rb"))); waited += POLL_MS) {
		if (waited >= TIMEOUT_MS)
			return MSOERR_TIMEOUT;
		send_notification(RALSALIO_MOVE_NO_FINGER);
		usleep(POLL_MS * 1000);
	}
	if (aborted) {
		aborted = 0;
		return MSOERR_CMDE_ABORTED;
	}
	length = fread(finger, 1, sizeof finger, file);
	fclose(file);
	send_notification(RALSALIO_FINGER_OK);
	send_notification(RALSALIO_REMOVE_FINGER);
	for (i = 0; i < template_count; i++)
		if ((size_t)template_sizes[i] == length && memcmp(templates[i], finger, length) == 0)
			return MSO_OK;
	return MSOERR_NO_HIT;
}
