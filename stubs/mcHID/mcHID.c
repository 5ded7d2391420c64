/*
 * Stand-in for Microchip's mcHID.dll and for the Solaris perimeter behind it: neither can be had
 * here. Built as libmcHID.so beside the program, which Mono loads for DllImport("mcHID.dll").
 * Only the calls the program makes: Connect, Read, Write, GetVendorID, GetProductID, SetReadNotify.
 * The library posts its WM_HID_EVENT messages to the window given to Connect through Mono's
 * System.Windows.Forms.XplatUI.PostMessage, reached with the Mono embedding API.
 * The device answers as shared/device.md describes, from the program's own code: a bowl whose
 * position is the sum of the P moves since the last H, a patient fixating the centre (300, 320)
 * who misses what falls within 4 degrees (20 steps) of the blind spots (+-15, -1.5 degrees, at
 * 5 steps a degree) and second-stage stimuli below PWM 100, sensors at the code's default offsets
 * plus a fixed mounting error, and a serial number kept in the file Solaris-serial.txt in the
 * working folder. Each command and its answer are printed on standard error.
 */
#include <dlfcn.h>
#include <math.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define WM_HID_EVENT (0x8000 + 200)
#define NOTIFY_PLUGGED 1
#define NOTIFY_READ 4
#define HANDLE 1u
#define TAMANHO 25

static void *janela;
static int notificar;
static unsigned char resposta[TAMANHO];
static int respondeu;
static int posX, posY;

static const int centroX = 300, centroY = 320;
static const int erroX = 2, erroY = 3;
/* sensors, in the order of the 'p' answer's bytes 2..6: right, left, down, up, centre */
static const char letras[5] = { 'R', 'L', 'D', 'U', 'C' };
static const int sensores[5][2] = { { 450, 115 }, { -300, 115 }, { 0, -305 }, { 7, 360 }, { 0, 15 } };

static void postar(int wparam)
{
    typedef void *(*sem_arg)(void);
    typedef void *(*um_arg)(void *);
    typedef void *(*nome)(const char *);
    typedef void *(*classe)(void *, const char *, const char *);
    typedef void *(*metodo)(void *, const char *, int);
    typedef void *(*invocar)(void *, void *, void **, void **);
    sem_arg raiz = (sem_arg)dlsym(RTLD_DEFAULT, "mono_get_root_domain");
    sem_arg atual = (sem_arg)dlsym(RTLD_DEFAULT, "mono_domain_get");
    um_arg anexar = (um_arg)dlsym(RTLD_DEFAULT, "mono_thread_attach");
    nome imagem = (nome)dlsym(RTLD_DEFAULT, "mono_image_loaded");
    classe achar = (classe)dlsym(RTLD_DEFAULT, "mono_class_from_name");
    metodo pegar = (metodo)dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    invocar chamar = (invocar)dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    if (!raiz || !atual || !anexar || !imagem || !achar || !pegar || !chamar || !janela)
        return;
    /* the window lives in the caller's application domain (the root one, but for a test runner's) */
    void *dominio = atual();
    anexar(dominio ? dominio : raiz());
    void *forms = imagem("System.Windows.Forms");
    void *xplat = forms ? achar(forms, "System.Windows.Forms", "XplatUI") : NULL;
    void *post = xplat ? pegar(xplat, "PostMessage", 4) : NULL;
    if (!post)
        return;
    intptr_t hwnd = (intptr_t)janela, w = wparam, l = HANDLE;
    int msg = WM_HID_EVENT;
    void *args[4] = { &hwnd, &msg, &w, &l };
    void *excecao = NULL;
    chamar(post, NULL, args, &excecao);
}

static void imprimir(const char *rotulo, const unsigned char *b)
{
    fprintf(stderr, "mcHID %s:", rotulo);
    for (int i = 0; i < TAMANHO; i++)
        fputc(b[i] >= 32 && b[i] < 127 ? b[i] : '.', stderr);
    fputc('\n', stderr);
}

static int numero(const unsigned char *b, int digitos)
{
    int n = 0;
    for (int i = 1; i <= digitos; i++)
        n = n * 10 + (b[i] - '0');
    return b[0] == '-' ? -n : n;
}

static void escrever_numero(unsigned char *b, int n)
{
    char texto[8];
    snprintf(texto, sizeof texto, "%c%04d", n < 0 ? '-' : '+', abs(n) % 10000);
    memcpy(b, texto, 5);
}

static void ler_serial(char serial[10])
{
    strcpy(serial, "NNNNNNNNN");
    FILE *f = fopen("Solaris-serial.txt", "r");
    if (f) {
        if (fread(serial, 1, 9, f) != 9)
            strcpy(serial, "NNNNNNNNN");
        fclose(f);
    }
}

/* the patient: sees the stimulus unless it falls on a blind spot or is too faint */
static int viu(const unsigned char *pwm)
{
    double x = (posX - centroX) / 5.0, y = (posY - centroY) / 5.0;
    if (hypot(x - 15, y + 1.5) <= 4 || hypot(x + 15, y + 1.5) <= 4)
        return 0;
    return pwm[0] == '+' || abs(numero(pwm, 4)) >= 100; /* the sign tells the stage */
}

static void responder(const unsigned char *c, unsigned char *r)
{
    memcpy(r, c, TAMANHO);
    switch (c[1]) {
    case 'P':
        posX += numero(c + 2, 4);
        posY += numero(c + 7, 4);
        memset(r + 17, 0, TAMANHO - 17);
        if (c[17] != '1')
            r[17] = '0';
        else if (!viu(c + 12))
            r[17] = '1';
        else
            memcpy(r + 17, "2T000400", 8);
        break;
    case 'H':
        posX = posY = 0;
        break;
    case 'p':
        for (int s = 0; s < 5; s++) {
            int sx = centroX + sensores[s][0] + erroX, sy = centroY + sensores[s][1] + erroY;
            r[2 + s] = hypot(posX - sx, posY - sy) <= 5 ? '1' : '0';
        }
        break;
    case 'f': {
        int gx = numero(c + 3, 4), gy = numero(c + 8, 4);
        for (int s = 0; s < 5; s++)
            if (letras[s] == c[2]) {
                int dx = centroX + sensores[s][0] + erroX - gx, dy = centroY + sensores[s][1] + erroY - gy;
                if (abs(dx) <= 30 && abs(dy) <= 30) {
                    r[13] = 'S';
                    escrever_numero(r + 14, dx);
                    escrever_numero(r + 19, dy);
                    posX = gx + dx;
                    posY = gy + dy;
                } else
                    r[13] = 'N';
            }
        break;
    }
    case 'N':
        if (c[2] == 'W') {
            FILE *f = fopen("Solaris-serial.txt", "w");
            if (f) {
                fwrite(c + 3, 1, 9, f);
                fclose(f);
            }
        } else {
            char serial[10];
            ler_serial(serial);
            memcpy(r + 3, serial, 9);
        }
        break;
    case 'V':
        memcpy(r + 2, "FW1.0.5.0", 9);
        break;
    }
}

int Connect(void *pHostWin)
{
    janela = pHostWin;
    respondeu = 0;
    postar(NOTIFY_PLUGGED);
    return 1;
}

unsigned int GetVendorID(unsigned int pHandle) { return pHandle == HANDLE ? 0x1771 : 0; }

unsigned int GetProductID(unsigned int pHandle) { return pHandle == HANDLE ? 0x07D0 : 0; }

void SetReadNotify(unsigned int pHandle, int pValue) { notificar = pHandle == HANDLE && pValue; }

int Write(unsigned int pHandle, const unsigned char *pData)
{
    if (pHandle != HANDLE)
        return 0;
    imprimir("comando ", pData);
    responder(pData, resposta);
    imprimir("resposta", resposta);
    respondeu = 1;
    if (notificar)
        postar(NOTIFY_READ);
    return 1;
}

int Read(unsigned int pHandle, unsigned char *pData)
{
    if (pHandle != HANDLE || !respondeu)
        return 0;
    memcpy(pData, resposta, TAMANHO);
    respondeu = 0;
    return 1;
}
