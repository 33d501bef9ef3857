/*
 * Stand-in for SolrevexProxy.dll, the native proxy library of the Solrevex client (WFPController),
 * built with gcc as libSolrevexProxy.so and mapped by the dllmap in the client's App.config.
 * SetProxy/StopProxy stand in for the traffic redirection (a Windows filtering driver): they record
 * the call in $WINDOWS_PROGRAMS_LOG and return true. CheckSocks5 does a real SOCKS5 handshake with
 * user/password authentication (RFC 1928, RFC 1929) and is true only when the server accepts them.
 */
#include <arpa/inet.h>
#include <netinet/in.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>

static void record(const char *line)
{
    const char *path = getenv("WINDOWS_PROGRAMS_LOG");
    FILE *f = fopen(path ? path : "windows-programs.log", "a");
    if (f) {
        fprintf(f, "%s\n", line);
        fclose(f);
    }
}

int SetProxy(int mode, const char *exe, const char *ip, int port, const char *user, const char *pass, const char *key)
{
    char line[1024];
    snprintf(line, sizeof line, "SolrevexProxy SetProxy %d %s %s %d %s", mode, exe, ip, port, user);
    record(line);
    return 1;
}

int StopProxy(void)
{
    record("SolrevexProxy StopProxy");
    return 1;
}

static int exchange(int s, const unsigned char *req, size_t len, unsigned char *resp)
{
    size_t got = 0;
    if (send(s, req, len, 0) != (ssize_t)len) return 0;
    while (got < 2) {
        ssize_t n = recv(s, resp + got, 2 - got, 0);
        if (n <= 0) return 0;
        got += n;
    }
    return 1;
}

int CheckSocks5(const char *ip, int port, const char *user, const char *pass)
{
    struct sockaddr_in addr;
    struct timeval tv = { 3, 0 };
    unsigned char req[515], resp[2];
    size_t ulen = strlen(user), plen = strlen(pass);
    int ok = 0, s;

    if (ulen > 255 || plen > 255) return 0;
    memset(&addr, 0, sizeof addr);
    addr.sin_family = AF_INET;
    addr.sin_port = htons((unsigned short)port);
    if (inet_pton(AF_INET, ip, &addr.sin_addr) != 1) return 0;
    if ((s = socket(AF_INET, SOCK_STREAM, 0)) < 0) return 0;
    setsockopt(s, SOL_SOCKET, SO_RCVTIMEO, &tv, sizeof tv);
    setsockopt(s, SOL_SOCKET, SO_SNDTIMEO, &tv, sizeof tv);
    if (connect(s, (struct sockaddr *)&addr, sizeof addr) == 0) {
        /* greeting: version 5, one method, 0x02 = username/password */
        const unsigned char hello[] = { 0x05, 0x01, 0x02 };
        if (exchange(s, hello, sizeof hello, resp) && resp[0] == 0x05 && resp[1] == 0x02) {
            /* sub-negotiation: version 1, ulen, user, plen, pass; status 0 = success */
            req[0] = 0x01;
            req[1] = (unsigned char)ulen;
            memcpy(req + 2, user, ulen);
            req[2 + ulen] = (unsigned char)plen;
            memcpy(req + 3 + ulen, pass, plen);
            ok = exchange(s, req, 3 + ulen + plen, resp) && resp[0] == 0x01 && resp[1] == 0x00;
        }
    }
    close(s);
    return ok;
}
