/* Stand-in for the card terminal's library IAE17.dll, and for msvcrt's _controlfp, as DorsaTro
 * calls them (DorsaTro/src/ZalreviaIngenico.cs). No terminal is reached: a session is open
 * once IAE17AX_InitEth had an address, until IAE17AX_Free. In a session a payment is approved,
 * unless its amount is above REFUSE_ABOVE cents, which the terminal refuses; a void is approved
 * for the STAN it names. Every operation gets the next operation number and a receipt, and
 * IAE17AX_LastResult answers with the last one. Built into libIAE17.so by DorsaTro. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define REFUSE_ABOVE 100000L

#define IAE_OK 0
#define IAE_COM_ERROR 1
#define IAE_POS_INITIALIZED 0
#define IAE_POS_NOT_INITIALIZED 9

#pragma pack(push, 1)
typedef struct {
    char TerminalId[9], AcquirerId[12], TransactionType[4], TransactionResult[3], KODescription[25],
         CardType[2], STAN[7], POSBalance[17], BankBalance[17], PAN[20], AuthorizationCode[7],
         OperationNumber[7], AmountAuth[7], PreauthorizationCode[7], ActionCode[4], DataTrs[8],
         AmountEcho[9], Ticket[4097], EsitoLetturaTrk2[4], Trk2[41], EsitoLetturaTrk1[4], Trk1[255],
         StatoPos[2], InfoRelease[65], DatiAggiuntiviDaGT[256];
} TPOSData;

typedef struct {
    char Amount[9], ECRId[9], PaymentType[2], TerminalId[9], Contract[129], PreauthorizationCode[10],
         STAN[7], Ticket2Ecr[2], DatiAgg[2], TypeReprint[2], TipoStornoR[2], PANABI[6], IdAcquirer[12],
         DataStornoR[11], AuthorizationCode[7], DllType[2], DatiAggiuntiviIsoRisposta[3],
         DatiAggiuntiviTagRisposta[9], DatiAggiuntiviNumeroTag[5], DatiAggiuntiviTag1[101],
         DatiAggiuntiviTag2[101], DatiAggiuntiviTag3[101], DatiAggiuntiviTag4[101], ExtendedPaymentType[2];
} TECRData;

typedef struct {
    char IPAddress[16], Port[6];
} TETHParameters;
#pragma pack(pop)

static unsigned int control_word;
static int session;
static int operations, stans;
static TPOSData last;

/* Copies a field that may fill its whole size into a NUL-ended string. */
#define FIELD(dst, src) (memcpy(dst, src, sizeof(src)), dst[sizeof(src)] = 0)

unsigned int _controlfp(unsigned int value, unsigned int mask)
{
    control_word = (control_word & ~mask) | (value & mask);
    return control_word;
}

void IAE17AX_Free(void)
{
    session = 0;
}

void IAE17AX_InitEth(TETHParameters *eth)
{
    char ip[sizeof(eth->IPAddress) + 1];
    FIELD(ip, eth->IPAddress);
    session = ip[0] != 0;
}

int IAE17AX_Status(TECRData *ecr, TPOSData *pos)
{
    return session ? IAE_POS_INITIALIZED : IAE_POS_NOT_INITIALIZED;
}

/* Fills the answer of one operation; amount < 0 when the request has none. */
static void answer(TPOSData *pos, const char *type, const char *stan, long amount, const char *refusal)
{
    char line[25];
    size_t n = 0;
    memset(pos, 0, sizeof(*pos));
    operations++;
    strcpy(pos->TerminalId, "10000001");
    strcpy(pos->AcquirerId, "00000000001");
    strcpy(pos->TransactionType, type);
    strcpy(pos->TransactionResult, refusal ? "51" : "00");
    if (refusal) strcpy(pos->KODescription, refusal);
    strcpy(pos->CardType, "1");
    strcpy(pos->STAN, stan);
    strcpy(pos->PAN, "************0001");
    if (!refusal) snprintf(pos->AuthorizationCode, sizeof(pos->AuthorizationCode), "A%05d", operations % 100000);
    snprintf(pos->OperationNumber, sizeof(pos->OperationNumber), "%06d", operations % 1000000);
    if (amount >= 0) snprintf(pos->AmountEcho, sizeof(pos->AmountEcho), "%08ld", amount % 100000000L);
    /* The ticket: lines of 24 characters, as the ECR cuts it. */
#define TICKET(...) (snprintf(line, sizeof(line), __VA_ARGS__), \
                     n += snprintf(pos->Ticket + n, sizeof(pos->Ticket) - n, "%-24s", line))
    TICKET("TERMINAL %s", pos->TerminalId);
    TICKET("%s", strcmp(type, "PAY") == 0 ? "PAYMENT" : "REFUND");
    if (amount >= 0) TICKET("AMOUNT EUR %ld.%02ld", amount / 100, amount % 100);
    TICKET("STAN %s OPER %s", pos->STAN, pos->OperationNumber);
    TICKET("%s", refusal ? refusal : "APPROVED");
    last = *pos;
}

int IAE17AX_Payment(TECRData *ecr, TPOSData *pos)
{
    char amount[sizeof(ecr->Amount) + 1], stan[7];
    long cents;
    if (!session) return IAE_COM_ERROR;
    FIELD(amount, ecr->Amount);
    cents = atol(amount);
    snprintf(stan, sizeof(stan), "%06d", ++stans % 1000000);
    answer(pos, "PAY", stan, cents, cents > REFUSE_ABOVE ? "INSUFFICIENT FUNDS" : NULL);
    return IAE_OK;
}

int IAE17AX_Void(TECRData *ecr, TPOSData *pos)
{
    char stan[sizeof(ecr->STAN) + 1];
    if (!session) return IAE_COM_ERROR;
    FIELD(stan, ecr->STAN);
    answer(pos, "VOI", stan, -1, NULL);
    return IAE_OK;
}

int IAE17AX_LastResult(TECRData *ecr, TPOSData *pos)
{
    if (!session) return IAE_COM_ERROR;
    *pos = last;
    return IAE_OK;
}
