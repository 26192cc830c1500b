/* Stand-in for iFlytek's speech library msc.dll (msc_x64.dll in a 64-bit process), whose voices are
   synthesized by the vendor's cloud service, which can't be had here. It follows the calls of a
   synthesis: MSPLogin, then per sentence QTTSSessionBegin, QTTSTextPut, QTTSAudioGet until the data
   ends, QTTSSessionEnd. The audio is silence in the engine's format (16 kHz, 16-bit, mono PCM),
   a tenth of a second per byte of text, handed back in one piece. */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MSP_SUCCESS 0
#define MSP_ERROR_INVALID_PARA 10106
#define MSP_ERROR_INVALID_HANDLE 10108
#define MSP_ERROR_NOT_INIT 10111
#define MSP_ERROR_NO_MORE_SESSION 10128
#define MSP_TTS_FLAG_DATA_END 2
#define MAX_SESSIONS 16

struct session { char id[32]; unsigned int text_len; char *audio; };

static struct session sessions[MAX_SESSIONS];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int logged_in;
static unsigned int next_id;

static struct session *find(const char *id)
{
    for (int i = 0; id && i < MAX_SESSIONS; i++)
        if (sessions[i].id[0] && strcmp(sessions[i].id, id) == 0) return &sessions[i];
    return NULL;
}

int MSPLogin(const char *username, const char *password, const char *configs)
{
    if (!configs || !strstr(configs, "appid=")) return MSP_ERROR_INVALID_PARA;
    logged_in = 1;
    return MSP_SUCCESS;
}

const char *QTTSSessionBegin(const char *params, int *errorCode)
{
    const char *id = NULL;
    pthread_mutex_lock(&lock);
    *errorCode = logged_in ? MSP_ERROR_NO_MORE_SESSION : MSP_ERROR_NOT_INIT;
    for (int i = 0; logged_in && i < MAX_SESSIONS; i++)
        if (!sessions[i].id[0]) {
            snprintf(sessions[i].id, sizeof sessions[i].id, "tts%u", ++next_id);
            id = sessions[i].id;
            *errorCode = MSP_SUCCESS;
            break;
        }
    pthread_mutex_unlock(&lock);
    return id;
}

int QTTSTextPut(const char *sessionID, const char *textString, unsigned int textLen, const char *params)
{
    int ret = MSP_SUCCESS;
    pthread_mutex_lock(&lock);
    struct session *s = find(sessionID);
    if (!s) ret = MSP_ERROR_INVALID_HANDLE;
    else if (!textString || textLen == 0) ret = MSP_ERROR_INVALID_PARA;
    else s->text_len += textLen;
    pthread_mutex_unlock(&lock);
    return ret;
}

const void *QTTSAudioGet(const char *sessionID, unsigned int *audioLen, int *synthStatus, int *errorCode)
{
    const void *audio = NULL;
    pthread_mutex_lock(&lock);
    struct session *s = find(sessionID);
    *audioLen = 0;
    *errorCode = s ? MSP_SUCCESS : MSP_ERROR_INVALID_HANDLE;
    if (s && !s->audio && s->text_len > 0) {
        *audioLen = s->text_len * 3200;
        audio = s->audio = calloc(*audioLen, 1);
    }
    *synthStatus = MSP_TTS_FLAG_DATA_END;
    pthread_mutex_unlock(&lock);
    return audio;
}

int QTTSSessionEnd(const char *sessionID, const char *hints)
{
    int ret = MSP_ERROR_INVALID_HANDLE;
    pthread_mutex_lock(&lock);
    struct session *s = find(sessionID);
    if (s) {
        free(s->audio);
        memset(s, 0, sizeof *s);
        ret = MSP_SUCCESS;
    }
    pthread_mutex_unlock(&lock);
    return ret;
}
