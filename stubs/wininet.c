/* Stand-in for the Windows wininet.dll, built as libwininet.so beside SeoSystem.exe.
   InternetGetConnectedState, the one function SeoAction calls, reports a connection (LAN)
   when the web stand-in named by http_proxy accepts one, and offline otherwise. */
#include <arpa/inet.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/socket.h>
#include <unistd.h>

int InternetGetConnectedState(int *flags, int reserved)
{
    char host[64];
    int port, ok = 0;
    const char *proxy = getenv("http_proxy");
    struct sockaddr_in addr = { .sin_family = AF_INET };
    if (proxy && sscanf(proxy, "http://%63[^:/]:%d", host, &port) == 2 && inet_pton(AF_INET, host, &addr.sin_addr) == 1) {
        int s = socket(AF_INET, SOCK_STREAM, 0);
        addr.sin_port = htons(port);
        ok = connect(s, (struct sockaddr *)&addr, sizeof addr) == 0;
        close(s);
    }
    *flags = ok ? 2 : 32;
    return ok;
}
