/*
 * Stand-in for the serial side of the TS2X scale (a device, not part of the product).
 * It opens a pseudo-terminal and links its slave at the path of its first argument (default /tmp/ttyScale), which the
 * program opens as its serial port name (Parameters.ScalePortName). It answers the pecr packets that protocolpecr packs
 * (301 bytes: 3, 7-bit groups, 4; inside, 261 bytes whose last two are the sum of the first 259): type 14 reads
 * (address 1 connect, 2 disconnect, acknowledged with 2; others answered with a packet of its device information, the
 * layout DeviceInfo.Execute reads), type 15 writes (acknowledged with 2): the firmware's pages are received and
 * counted. Text lines (the OP box update) are logged.
 * Every packet and its effect is written to standard output. Mono needs libmodemlines.so preloaded to open it.
 */
#include <pty.h>
#include <stdio.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

#define PACKET 301
#define DATA 261

static int master;
static int pages = 0;

static void unpack(const unsigned char *packet, unsigned char *db)
{
    int i;
    for (i = 0; i < 259; i++)
    {
        db[i] = packet[i / 7 * 8 + i % 7 + 1] & 0x7F;
        if ((packet[i / 7 * 8 + 8] >> (i % 7)) & 1) db[i] |= 0x80;
    }
    db[259] = (packet[297] & 0x7F) | ((packet[299] & 1) ? 0x80 : 0);
    db[260] = (packet[298] & 0x7F) | ((packet[299] & 2) ? 0x80 : 0);
}

static unsigned short sum(const unsigned char *db)
{
    unsigned short result = 0;
    int i;
    for (i = 0; i < 259; i++) result += db[i];
    return result;
}

static void answer(unsigned char *db)
{
    unsigned char packet[PACKET];
    unsigned short cs = sum(db);
    int i;
    memset(packet, 0, PACKET);
    db[259] = cs & 0xFF;
    db[260] = cs >> 8;
    packet[0] = 3;
    packet[300] = 4;
    for (i = 0; i < 259; i++)
    {
        packet[i / 7 * 8 + i % 7 + 1] = db[i] & 0x7F;
        if (db[i] & 0x80) packet[i / 7 * 8 + 8] |= 1 << (i % 7);
    }
    packet[297] = db[259];
    packet[298] = db[260];
    if (db[259] & 0x80) packet[299] |= 1;
    if (db[260] & 0x80) packet[299] |= 2;
    for (i = 1; i < 300; i++) packet[i] |= 0x80;
    write(master, packet, PACKET);
}

static void acknowledge(void)
{
    unsigned char ack = 2;
    write(master, &ack, 1);
}

/* id 87, name, software version 05.01 (BCD), country 0, 4 reserved, decimals of unit price, amount, weight and
   discount, keyboard, SD card, LCD type (weight + amount), LCD mode */
static void deviceInfo(unsigned char *db)
{
    static const unsigned char info[] = { 0, 0, 0, 87, 'T', 'S', '5', ' ', 's', 't', 'a', 'n', 'd', '-', 'i', 'n',
        0, 0, 0, 0, 0x05, 0x01, 0, 0, 0, 0, 0, 2, 2, 3, 2, 0, 0, 4, 0 };
    memcpy(db + 6, info, sizeof info);
}

static void receive(const unsigned char *packet)
{
    unsigned char db[DATA];
    unsigned int address;
    unpack(packet, db);
    if (sum(db) != (db[259] | db[260] << 8))
    {
        printf("packet refused: bad checksum\n");
        return;
    }
    address = db[1] | db[2] << 8;
    if (db[0] == 14 && (address == 1 || address == 2))
    {
        unsigned int id = (unsigned int)db[3] << 24 | db[4] << 16 | db[5] << 8 | db[6];
        printf("%s %u\n", address == 1 ? "connect" : "disconnect", id);
        acknowledge();
    }
    else if (db[0] == 14)
    {
        deviceInfo(db);
        printf("upload %u: device info\n", address);
        answer(db);
    }
    else if (db[0] == 15)
    {
        if (address == 0)
        {
            pages = 0;
            printf("firmware: start\n");
        }
        else if (address == 1)
        {
            printf("firmware: %d pages received, file checksum %04X\n", pages, db[3] | db[4] << 8);
        }
        else
        {
            pages++;
            printf("firmware: page %u\n", address - 32);
        }
        acknowledge();
    }
    else
    {
        printf("packet %d refused\n", db[0]);
    }
}

int main(int argc, char **argv)
{
    const char *path = argc > 1 ? argv[1] : "/tmp/ttyScale";
    char name[64];
    unsigned char buffer[1024], packet[PACKET];
    char line[256];
    int slave, count, i, inPacket = 0, length = 0;
    struct termios raw;

    if (openpty(&master, &slave, name, NULL, NULL) != 0)
    {
        perror("openpty");
        return 1;
    }
    tcgetattr(slave, &raw);
    cfmakeraw(&raw);
    tcsetattr(slave, TCSANOW, &raw);
    unlink(path);
    if (symlink(name, path) != 0)
    {
        perror(path);
        return 1;
    }
    printf("serial stand-in listening on %s (%s)\n", path, name);
    fflush(stdout);
    while ((count = read(master, buffer, sizeof buffer)) > 0)
    {
        for (i = 0; i < count; i++)
        {
            if (inPacket)
            {
                packet[inPacket++] = buffer[i];
                if (inPacket == PACKET)
                {
                    receive(packet);
                    inPacket = 0;
                }
            }
            else if (buffer[i] == 3)
            {
                packet[0] = 3;
                inPacket = 1;
            }
            else if (buffer[i] == '\n')
            {
                line[length] = 0;
                printf("line: %s\n", line);
                length = 0;
            }
            else if (buffer[i] != '\r' && length < (int)sizeof line - 1)
            {
                line[length++] = buffer[i];
            }
        }
        fflush(stdout);
    }
    unlink(path);
    return 0;
}
