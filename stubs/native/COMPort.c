/*
 * STAND-IN for COMPort.dll, the Windows serial-port DLL that HWork's CommPort (src/HWork.cs)
 * calls. Built as libCOMPort.so beside HWork.exe, where Mono finds [DllImport("COMPort.dll")].
 * It does the real work on a Linux serial line with termios: HART's 1200 baud, 8 data bits, odd
 * parity, 1 stop bit, raw, reads that never block. One port at a time, as the DLL's calls take
 * no handle.
 */
#include <fcntl.h>
#include <stdio.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/select.h>
#include <termios.h>
#include <unistd.h>

static int fd = -1;

/* name: a device path as given, or COMn for /dev/ttyS(n-1). Returns -1 on failure. */
int OpenPortDLL(const char *name, int ntyes)
{
    char path[256];
    struct termios t;
    int n;
    (void)ntyes;
    if (fd >= 0) close(fd);
    if (strncmp(name, "COM", 3) == 0 && sscanf(name + 3, "%d", &n) == 1)
        snprintf(path, sizeof path, "/dev/ttyS%d", n - 1);
    else
        snprintf(path, sizeof path, "%s", name);
    fd = open(path, O_RDWR | O_NOCTTY | O_NONBLOCK);
    if (fd < 0) return -1;
    if (tcgetattr(fd, &t) == 0) {
        cfmakeraw(&t);
        t.c_cflag &= ~(CSIZE | CSTOPB);
        t.c_cflag |= CS8 | PARENB | PARODD | CREAD | CLOCAL;
        t.c_cc[VMIN] = 0;
        t.c_cc[VTIME] = 0;
        cfsetispeed(&t, B1200);
        cfsetospeed(&t, B1200);
        tcsetattr(fd, TCSANOW, &t);
    }
    return fd;
}

void ClosePortDLL(void)
{
    if (fd >= 0) close(fd);
    fd = -1;
}

int GetReceivedByteCountDLL(void)
{
    int n = 0;
    if (fd < 0 || ioctl(fd, FIONREAD, &n) < 0) return 0;
    return n;
}

/* What has arrived, up to n bytes, without waiting. */
int ReadPortDLL(unsigned char *buf, int n)
{
    ssize_t r;
    if (fd < 0) return 0;
    r = read(fd, buf, n);
    return r > 0 ? (int)r : 0;
}

int WritePortDLL(const unsigned char *buf, int n)
{
    int done = 0;
    if (fd < 0) return 0;
    while (done < n) {
        ssize_t w = write(fd, buf + done, n - done);
        if (w > 0) done += (int)w;
        else if (w < 0) { fd_set s; FD_ZERO(&s); FD_SET(fd, &s); if (select(fd + 1, NULL, &s, NULL, NULL) < 0) return 0; }
    }
    return 1;
}

/* A pseudo-terminal has no RTS line: its refusal is no error. */
void RTSDLL(int enabled)
{
    int bit = TIOCM_RTS;
    if (fd >= 0) ioctl(fd, enabled ? TIOCMBIS : TIOCMBIC, &bit);
}

void WaitTXEmtyDLL(void)
{
    if (fd >= 0) tcdrain(fd);
}

void PurgeCommDLL(void)
{
    if (fd >= 0) tcflush(fd, TCIOFLUSH);
}
