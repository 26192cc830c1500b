/* Stand-in for the ID-card reader's native library SynIDCardAPI.dll (VELLENO.Common's SGIDManager), for Linux.
   The reader answers at USB port 1001. The card laid on it is the text file IDCard.txt in the photo folder that
   Syn_SetPhotoPath names: lines "Field=value" named as the fields of SGIDManager.IDCardData (Name, Sex, Nation, Born,
   Address, IDCardNo, GrantDept, UserLifeBegin, UserLifeEnd), in UTF-8. Syn_ReadMsg reads a card once each time the
   file is laid (written) and fails when there is none, as a real reader does with no card on it. The port is held by
   whoever opened it: Syn_OpenPort fails until Syn_ClosePort lets it go. */
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>

#pragma pack(push, 1)
typedef struct {
    char Name[32], Sex[6], Nation[20], Born[18], Address[72], IDCardNo[38], GrantDept[32],
         UserLifeBegin[18], UserLifeEnd[18], reserved[38], PhotoFileName[255];
} IDCardData;
#pragma pack(pop)

static char cardFile[1024] = "IDCard.txt";
static struct timespec lastRead;
static int portOpen;

int Syn_SetPhotoPath(int iOption, const char *path)
{
    size_t i, n = strlen(path);
    if (n > sizeof(cardFile) - 12) return -1;
    for (i = 0; i < n; i++) cardFile[i] = path[i] == '\\' ? '/' : path[i];
    strcpy(cardFile + n, "IDCard.txt");
    return 0;
}

int Syn_SetPhotoType(int t) { return 0; }
int Syn_SetPhotoName(int t) { return 0; }
int Syn_SetSexType(int t) { return 0; }
int Syn_SetNationType(int t) { return 0; }
int Syn_SetBornType(int t) { return 0; }
int Syn_SetUserLifeBType(int t) { return 0; }
int Syn_SetUserLifeEType(int t, int o) { return 0; }
int Syn_FindReader(void) { return 1001; }
int Syn_OpenPort(int iPort) { if (portOpen) return -1; portOpen = 1; return 0; }
int Syn_ClosePort(int iPort) { portOpen = 0; return 0; }
int Syn_SetMaxRFByte(int iPort, unsigned char b, int iIfOpen) { return 0; }
int Syn_StartFindIDCard(int iPort, unsigned char *iin, int iIfOpen) { return 0; }
int Syn_SelectIDCard(int iPort, unsigned char *sn, int iIfOpen) { return 0; }

static void put(char *field, size_t size, const char *value)
{
    strncpy(field, value, size - 1);
    field[size - 1] = 0;
}

int Syn_ReadMsg(int iPort, int iIfOpen, IDCardData *card)
{
    struct stat st;
    char line[512];
    FILE *f;
    if (stat(cardFile, &st) != 0) return -1;
    if (st.st_mtim.tv_sec == lastRead.tv_sec && st.st_mtim.tv_nsec == lastRead.tv_nsec) return -1;
    if (!(f = fopen(cardFile, "r"))) return -1;
    lastRead = st.st_mtim;
    memset(card, 0, sizeof(IDCardData));
    while (fgets(line, sizeof line, f)) {
        char *v = strchr(line, '=');
        if (!v) continue;
        *v++ = 0;
        v[strcspn(v, "\r\n")] = 0;
#define FIELD(n) if (strcmp(line, #n) == 0) put(card->n, sizeof card->n, v);
        FIELD(Name) FIELD(Sex) FIELD(Nation) FIELD(Born) FIELD(Address) FIELD(IDCardNo)
        FIELD(GrantDept) FIELD(UserLifeBegin) FIELD(UserLifeEnd)
    }
    fclose(f);
    return 0;
}
