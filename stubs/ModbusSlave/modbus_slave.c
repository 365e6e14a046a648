/* Stand-in for the Modbus RTU decapper that CALDEREN's Modbus window drives: a simulated slave on
 * a pseudo-terminal pair made by socat.
 *   modbus_slave PORT BAUD SLAVE_ID [MODBUS_JSON]
 * PORT is the name the program opens (e.g. /dev/ttyUSB0, which Mono's SerialPort.GetPortNames
 * lists); the slave serves the other end of the pair. It answers only requests for SLAVE_ID whose
 * CRC is right and, like a real device, only while the program's side of the line is set to BAUD.
 * Function codes 3, 6 and 16; exception 1 (function), 2 (address not held or not writable) and
 * 3 (quantity). Holding registers: 0-15 the inputs (rotary and grip unit: status word, reserve,
 * error, warning, actual position low/high word, reserve), 128-143 the outputs (control,
 * reserve, command, target low/high word, torque or force, velocity, reserve), 256 the product
 * name and 288 the profile (str64, two characters a register, the first in the low byte), and
 * the registers of every item of modbus.json (writable unless its write permission is "none").
 * An enabled unit with a command moves its actual position toward the target on each read. */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/prctl.h>
#include <sys/stat.h>
#include <termios.h>
#include <unistd.h>

static unsigned short regs[65536];
static unsigned char held[65536], writable[65536];
static pid_t socat_pid;

static void hold(int address, int count, int canWrite)
{
    for (int i = address; i < address + count && i < 65536; i++) {
        held[i] = 1;
        writable[i] |= canWrite;
    }
}

static void put_string(int address, const char *text)
{
    for (int i = 0; text[i]; i++)
        regs[address + i / 2] |= (unsigned char)text[i] << (i % 2 ? 8 : 0);
}

static int type_registers(const char *type)
{
    if (!strncmp(type, "str", 3)) return atoi(type + 3) / 2;
    if (!strcmp(type, "i64") || !strcmp(type, "u64")) return 4;
    if (!strcmp(type, "i32") || !strcmp(type, "u32") || !strcmp(type, "f32")) return 2;
    return 1;
}

/* Reads each item's "address", "type" and "write" (keys in that order, as the file has them). */
static void load_items(const char *path)
{
    FILE *f = fopen(path, "r");
    if (!f) { fprintf(stderr, "modbus_slave: %s not found, no items\n", path); return; }
    static char text[1 << 20];
    text[fread(text, 1, sizeof text - 1, f)] = 0;
    fclose(f);
    for (char *p = strstr(text, "\"address\""); p; ) {
        char *next = strstr(p + 1, "\"address\""), type[16] = "u16", write[16] = "";
        int address = atoi(strchr(p, ':') + 1);
        char *t = strstr(p, "\"type\""), *w = strstr(p, "\"write\"");
        if (t && (!next || t < next)) sscanf(strchr(t + 6, '"'), "\"%15[^\"]", type);
        if (w && (!next || w < next)) sscanf(strchr(w + 7, '"'), "\"%15[^\"]", write);
        hold(address, type_registers(type), strcmp(write, "none") != 0);
        p = next;
    }
}

static unsigned short crc16(const unsigned char *data, int length)
{
    unsigned short crc = 0xFFFF;
    for (int i = 0; i < length; i++) {
        crc ^= data[i];
        for (int bit = 0; bit < 8; bit++)
            crc = (crc & 1) ? (crc >> 1) ^ 0xA001 : crc >> 1;
    }
    return crc;
}

/* One step of the two units: inputs from outputs (control bits: 1 enable, 2 reset error, 8 brake). */
static void simulate(void)
{
    for (int unit = 0; unit < 2; unit++) {
        unsigned short *in = regs + 8 * unit, *out = regs + 128 + 8 * unit;
        int actual = (int)(in[4] | (unsigned)in[5] << 16), target = (int)(out[3] | (unsigned)out[4] << 16);
        unsigned short status = 0x0001;
        if (out[0] & 0x02) in[2] = 0;
        if (out[0] & 0x08) status |= 0x0010;
        if (out[0] & 0x01) {
            status |= 0x0002;
            if (out[2] != 0 && out[2] != 0x8000) {
                int step = 100 * ((out[6] & 0xFF) + 1), diff = target - actual;
                actual += diff > step ? step : diff < -step ? -step : diff;
                status |= actual == target ? 0x00C0 : 0x0420;
            }
        }
        in[0] = status;
        in[4] = (unsigned short)actual;
        in[5] = (unsigned short)((unsigned)actual >> 16);
    }
}

/* line: the program's end, which the slave keeps open so that socat stays up between the
 * program's opens; its settings are the program's. */
static int line_baud_is(int line, int baud)
{
    static const struct { int baud; speed_t code; } speeds[] = {
        {1200, B1200}, {2400, B2400}, {4800, B4800}, {9600, B9600}, {19200, B19200},
        {38400, B38400}, {57600, B57600}, {115200, B115200}};
    struct termios tio;
    int ok = 0;
    if (tcgetattr(line, &tio) == 0)
        for (unsigned i = 0; i < sizeof speeds / sizeof speeds[0]; i++)
            ok |= speeds[i].baud == baud && cfgetospeed(&tio) == speeds[i].code;
    return ok;
}

static int all(int address, int count, unsigned char *flags)
{
    for (int i = address; i < address + count; i++)
        if (i > 65535 || !flags[i]) return 0;
    return 1;
}

/* Answers one request frame into reply; returns the reply length, 0 for no reply. */
static int serve(const unsigned char *q, int n, int slave, unsigned char *r)
{
    if (n < 4 || q[0] != slave || crc16(q, n - 2) != (q[n - 2] | q[n - 1] << 8)) return 0;
    int address = q[2] << 8 | q[3], value = q[4] << 8 | q[5], length = 0, error = 0;
    r[0] = q[0];
    r[1] = q[1];
    if (q[1] == 3 && n == 8) {
        if (value < 1 || value > 125) error = 3;
        else if (!all(address, value, held)) error = 2;
        else {
            if (address < 16) simulate();
            r[2] = (unsigned char)(2 * value);
            for (int i = 0; i < value; i++) {
                r[3 + 2 * i] = regs[address + i] >> 8;
                r[4 + 2 * i] = regs[address + i] & 0xFF;
            }
            length = 3 + 2 * value;
        }
    } else if (q[1] == 6 && n == 8) {
        if (!all(address, 1, writable)) error = 2;
        else { regs[address] = (unsigned short)value; memcpy(r, q, 6); length = 6; }
    } else if (q[1] == 16 && n >= 9) {
        if (value < 1 || value > 123 || q[6] != 2 * value || n != 9 + 2 * value) error = 3;
        else if (!all(address, value, writable)) error = 2;
        else {
            for (int i = 0; i < value; i++) regs[address + i] = (unsigned short)(q[7 + 2 * i] << 8 | q[8 + 2 * i]);
            memcpy(r, q, 6);
            length = 6;
        }
    } else error = 1;
    if (error) { r[1] |= 0x80; r[2] = (unsigned char)error; length = 3; }
    unsigned short crc = crc16(r, length);
    r[length] = crc & 0xFF;
    r[length + 1] = crc >> 8;
    return length + 2;
}

static void stop(int sig) { (void)sig; kill(socat_pid, SIGTERM); _exit(0); }

int main(int argc, char **argv)
{
    if (argc < 4) {
        fprintf(stderr, "usage: modbus_slave PORT BAUD SLAVE_ID [MODBUS_JSON]\n");
        return 2;
    }
    const char *port = argv[1];
    int baud = atoi(argv[2]), slave = atoi(argv[3]);
    char own[64], a[300], b[100];
    snprintf(own, sizeof own, "/tmp/modbus_slave.%d", (int)getpid());
    snprintf(a, sizeof a, "PTY,link=%s,raw,echo=0", port);
    snprintf(b, sizeof b, "PTY,link=%s,raw,echo=0", own);
    hold(0, 16, 0); hold(128, 16, 1); hold(256, 64, 0);
    put_string(256, "DCP-MB-SIM Decapper Modbus RTU");
    put_string(288, "DECAPPER");
    load_items(argc > 4 ? argv[4] : "/usr/share/Pelvetix_Group/ZG_IO_LINK_HMI/Modbus/modbus.json");

    if ((socat_pid = fork()) == 0) {
        prctl(PR_SET_PDEATHSIG, SIGTERM);
        execlp("socat", "socat", a, b, (char *)NULL);
        _exit(127);
    }
    signal(SIGTERM, stop);
    signal(SIGINT, stop);
    struct stat st;
    for (int i = 0; i < 100 && (stat(own, &st) || stat(port, &st)); i++) usleep(50000);
    int fd = open(own, O_RDWR | O_NOCTTY), line = open(port, O_RDONLY | O_NOCTTY | O_NONBLOCK);
    struct termios tio;
    if (fd < 0 || line < 0 || tcgetattr(fd, &tio)) { perror(own); stop(0); }
    cfmakeraw(&tio);
    tcsetattr(fd, TCSANOW, &tio);
    printf("Modbus slave %d at %d baud on %s\n", slave, baud, port);
    fflush(stdout);

    /* Started with a pipe as standard input (as the tests do), it ends when the pipe closes. */
    struct stat in;
    int watch = fstat(0, &in) == 0 && S_ISFIFO(in.st_mode);
    unsigned char q[512], r[512];
    for (;;) {
        struct pollfd lines[2] = {{fd, POLLIN, 0}, {0, POLLIN, 0}};
        poll(lines, watch ? 2 : 1, -1);
        if (lines[1].revents) stop(0);
        if (!(lines[0].revents & POLLIN)) { usleep(10000); continue; }
        int n = (int)read(fd, q, sizeof q);
        if (n <= 0) { if (n < 0 && errno != EINTR && errno != EIO) break; usleep(10000); continue; }
        struct pollfd p = {fd, POLLIN, 0};
        while (n < (int)sizeof q && poll(&p, 1, 20) > 0) {   /* a frame ends at a gap in the line */
            int more = (int)read(fd, q + n, sizeof q - n);
            if (more <= 0) break;
            n += more;
        }
        int length = line_baud_is(line, baud) ? serve(q, n, slave, r) : 0;
        if (length > 0 && write(fd, r, length) != length) break;
    }
    stop(0);
    return 0;
}
