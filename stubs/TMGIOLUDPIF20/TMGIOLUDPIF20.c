/*
 * Stand-in for the native TMGIOLUDPIF20.DLL (the UDP IO-Link master interface that
 * 002_MIRARIX/src/clsTMGIOLUDPIF20_DLL.cs declares). No network traffic: it simulates IO-Link
 * masters, their ports and devices in memory, as described in the data file iolink_sim.txt
 * (path from the environment variable IOLINK_SIM_FILE, else the file beside this library).
 * The stand-in of the USB master's .NET DLL (stubs/TMGIOLUSBIF20_DOTNET) drives its USB master
 * through the same entry points, with the device name "USB".
 *
 * Each device answers with its direct parameter page 1, keeps what is written to its ISDU
 * parameters (index/subindex; an unknown one reads as empty without error; subindexes of a
 * record declared with "rec" are bit fields of the record at subindex 0, zeros until written)
 * and keeps its process data outputs; a device with "wpstore" keeps outputs as a work piece when
 * its control word asks for it; a serial written to 4001 is read at 0x15, and a write to 4011
 * clears the cycle counter (66). The data file is read again whenever it changes, so a device can
 * be unplugged and plugged in at run time; devices that stay keep their parameters.
 * Settings: IOLINK_SIM_USB=off (no USB master), IOLINK_SIM_UDP_MASTERS=N (how many of the UDP
 * masters of the file answer the search, default 1).
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

#pragma pack(push, 1)
typedef struct { char Build[20], Datum[20], Version[20]; } TDllInfo;
typedef struct { uint16_t Number, Port, EventCode; uint8_t Instance, Mode, Type, PDValid, LocalGenerated; } TEvent;
typedef struct { uint8_t COM[20], DirectParameterPage[16], ActualMode, DeviceStatus, CurrentBaudrate; } TInfoEx;
typedef struct { char Version[13]; uint8_t Major, Minor, Build, MajorRevisionIOLStack, MinorRevisionIOLStack, BuildRevisionIOLStack; } TMasterInfo;
typedef struct { uint8_t Result[256]; uint16_t Index; uint8_t SubIndex, Length, ErrorCode, AdditionalCode; } TParameter;
typedef struct {
	uint8_t PortModeDetails, TargetMode, CRID, DSConfigure, Synchronisation, FunctionID[2], InspectionLevel,
		VendorID[2], DeviceID[3], SerialNumber[16], InputLength, OutputLength;
} TPortConfiguration;
typedef struct { uint8_t ProcessData[32]; } TProcessData;
#pragma pack(pop)

/* Return codes as clsTMGIOLUDPIF20.eError numbers them. */
enum { ERR_NONE = 0, ERR_UNKNOWN = 1, ERR_PORT_SYNC_DISCON = 2 };
/* TInfoEx.DeviceStatus as clsTMGIOLUDPIF20.eDeviceState. */
enum { ST_UNKNOWN = 0, ST_LOST_CONNECTION = 1, ST_TRY_CONNECTION = 2, ST_READY = 3 };

#define ENTRY_SIZE 80
#define ENTRY_NAME_SIZE 16
#define MAX_ISDU_LEN 232

typedef struct { uint16_t index; uint8_t sub, len, data[MAX_ISDU_LEN]; } isdu_t;
typedef struct { uint16_t index; uint8_t sub; uint16_t offset, bits; } rec_t;
typedef struct { uint8_t sub, at, len; } wpfield_t;
typedef struct {
	char name[64];
	uint8_t dpp[16], pdin[32];
	int pdin_len, pdout_len;
	isdu_t *isdu; int n_isdu;
	rec_t *rec; int n_rec;
	int wp_index, wp_bit, wp_number;   /* "wpstore": work pieces kept from the outputs */
	wpfield_t wp_field[16]; int n_wp_field;
} device_t;
typedef struct {
	int dev;            /* index into devices, -1 for an empty port */
	int was_present;    /* a device was plugged in before: an empty port now reports a lost connection */
	uint8_t target_mode, pdout[32];
	isdu_t *isdu; int n_isdu;
} port_t;
typedef struct {
	int usb, open;
	char ip[ENTRY_NAME_SIZE], netname[ENTRY_SIZE - ENTRY_NAME_SIZE];
	port_t *ports; int n_ports;
} master_t;
typedef struct {
	device_t *devices; int n_devices;
	master_t *masters; int n_masters;
} sim_t;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static sim_t sim;
static char loaded_path[4096];
static struct timespec loaded_mtime;

static void *grow(void *array, int count, size_t size)
{
	return realloc(array, (size_t)(count + 1) * size);
}

/* Next token of a line: a word or a "quoted text"; NULL at the end or at a comment. */
static char *token(char **p)
{
	char *s = *p, *start;
	while (*s && isspace((unsigned char)*s)) s++;
	if (!*s || *s == '#') return NULL;
	if (*s == '"') {
		start = ++s;
		while (*s && *s != '"') s++;
	} else {
		start = s;
		while (*s && !isspace((unsigned char)*s)) s++;
	}
	if (*s) *s++ = 0;
	*p = s;
	return start;
}

/* Appends "type value" pairs (u8 u16 u32 u64 i8 i16 i32 i64 f32 str hex) big-endian to out. */
static int values(char **p, uint8_t *out, int max)
{
	int n = 0;
	char *type, *value;
	while ((type = token(p)) && (value = token(p))) {
		if (!strcmp(type, "str")) {
			size_t l = strlen(value);
			if (n + (int)l > max) l = (size_t)(max - n);
			memcpy(out + n, value, l);
			n += (int)l;
		} else if (!strcmp(type, "hex")) {
			for (; value[0] && value[1] && n < max; value += 2) {
				char byte[3] = { value[0], value[1], 0 };
				out[n++] = (uint8_t)strtoul(byte, NULL, 16);
			}
		} else {
			int size = atoi(type + 1) / 8;
			uint64_t v;
			if (type[0] == 'f') { float f = strtof(value, NULL); uint32_t u; memcpy(&u, &f, 4); v = u; }
			else if (type[0] == 'i') v = (uint64_t)strtoll(value, NULL, 0);
			else v = strtoull(value, NULL, 0);
			for (int i = size - 1; i >= 0 && n < max; i--) out[n++] = (uint8_t)(v >> (8 * i));
		}
	}
	return n;
}

/* IO-Link process data length byte for a length in bytes (bit 7: count in bytes - 1). */
static uint8_t pd_length_byte(int bytes)
{
	return bytes <= 2 ? (uint8_t)(bytes * 8) : (uint8_t)(0x80 | (bytes - 1));
}

static void free_sim(sim_t *s)
{
	for (int i = 0; i < s->n_devices; i++) { free(s->devices[i].isdu); free(s->devices[i].rec); }
	for (int m = 0; m < s->n_masters; m++) {
		for (int p = 0; p < s->masters[m].n_ports; p++) free(s->masters[m].ports[p].isdu);
		free(s->masters[m].ports);
	}
	free(s->devices);
	free(s->masters);
	memset(s, 0, sizeof(*s));
}

static isdu_t *find_isdu(isdu_t *list, int n, int index, int sub)
{
	for (int i = 0; i < n; i++)
		if (list[i].index == index && list[i].sub == sub) return &list[i];
	return NULL;
}

/* Keeps a written ISDU parameter of a port. */
static void keep(port_t *pt, int index, int sub, const uint8_t *data, int len)
{
	isdu_t *item = find_isdu(pt->isdu, pt->n_isdu, index, sub);
	if (!item) {
		pt->isdu = grow(pt->isdu, pt->n_isdu, sizeof(isdu_t));
		item = &pt->isdu[pt->n_isdu++];
		item->index = (uint16_t)index;
		item->sub = (uint8_t)sub;
	}
	item->len = (uint8_t)len;
	memcpy(item->data, data, (size_t)len);
}

static int find_device(sim_t *s, const char *name)
{
	for (int i = 0; i < s->n_devices; i++)
		if (!strcmp(s->devices[i].name, name)) return i;
	return -1;
}

static device_t *port_device(master_t *m, int port)
{
	return m->ports[port].dev < 0 ? NULL : &sim.devices[m->ports[port].dev];
}

static uint32_t device_id(const device_t *d)
{
	return d ? (uint32_t)(d->dpp[9] << 16 | d->dpp[10] << 8 | d->dpp[11]) : 0;
}

static void parse(FILE *f, sim_t *s)
{
	char line[2048], *p, *word;
	char (*port_dev)[64] = NULL;   /* device name of each port, resolved after all devices are read */
	int n_port_dev = 0;
	device_t *dev = NULL;
	master_t *master = NULL;

	while (fgets(line, sizeof line, f)) {
		p = line;
		if (!(word = token(&p))) continue;
		if (!strcmp(word, "master")) {
			char *kind = token(&p), *ip = token(&p), *name = token(&p);
			s->masters = grow(s->masters, s->n_masters, sizeof(master_t));
			master = &s->masters[s->n_masters++];
			memset(master, 0, sizeof(*master));
			master->usb = kind && !strcasecmp(kind, "usb");
			snprintf(master->ip, sizeof master->ip, "%s", master->usb ? "USB" : ip ? ip : "");
			snprintf(master->netname, sizeof master->netname, "%s", name ? name : master->ip);
			dev = NULL;
		} else if (!strcmp(word, "port") && master) {
			char *number = token(&p), *name = token(&p);
			int n = number ? atoi(number) : -1;
			if (n < 0 || n > 63) continue;
			if (n >= master->n_ports) {
				master->ports = realloc(master->ports, (size_t)(n + 1) * sizeof(port_t));
				for (int i = master->n_ports; i <= n; i++) { memset(&master->ports[i], 0, sizeof(port_t)); master->ports[i].dev = -1; }
				master->n_ports = n + 1;
			}
			port_dev = grow(port_dev, n_port_dev, sizeof *port_dev);
			snprintf(port_dev[n_port_dev++], 64, "%d %d %s", (int)(master - s->masters), n, name ? name : "-");
		} else if (!strcmp(word, "device")) {
			char *name = token(&p), *key, *value;
			s->devices = grow(s->devices, s->n_devices, sizeof(device_t));
			dev = &s->devices[s->n_devices++];
			memset(dev, 0, sizeof(*dev));
			snprintf(dev->name, sizeof dev->name, "%s", name ? name : "");
			dev->dpp[2] = 0x1E;   /* min cycle time 3 ms */
			dev->dpp[3] = 0x01;   /* ISDU supported */
			dev->dpp[4] = 0x11;   /* IO-Link revision 1.1 */
			while ((key = token(&p)) && (value = token(&p))) {
				unsigned long v = strtoul(value, NULL, 0);
				if (!strcmp(key, "vendor")) { dev->dpp[7] = (uint8_t)(v >> 8); dev->dpp[8] = (uint8_t)v; }
				else if (!strcmp(key, "id")) { dev->dpp[9] = (uint8_t)(v >> 16); dev->dpp[10] = (uint8_t)(v >> 8); dev->dpp[11] = (uint8_t)v; }
				else if (!strcmp(key, "rev")) dev->dpp[4] = (uint8_t)v;
				else if (!strcmp(key, "pdin")) dev->pdin_len = (int)(v > 32 ? 32 : v);
				else if (!strcmp(key, "pdout")) dev->pdout_len = (int)(v > 32 ? 32 : v);
			}
			dev->dpp[5] = pd_length_byte(dev->pdin_len) | 0x40;   /* SIO mode supported */
			dev->dpp[6] = pd_length_byte(dev->pdout_len);
		} else if (!strcmp(word, "isdu") && dev) {
			char *index = token(&p), *sub = token(&p);
			if (!index || !sub) continue;
			isdu_t item = { (uint16_t)strtoul(index, NULL, 0), (uint8_t)strtoul(sub, NULL, 0), 0, { 0 } };
			item.len = (uint8_t)values(&p, item.data, MAX_ISDU_LEN);
			isdu_t *old = find_isdu(dev->isdu, dev->n_isdu, item.index, item.sub);
			if (old) { *old = item; continue; }
			dev->isdu = grow(dev->isdu, dev->n_isdu, sizeof(isdu_t));
			dev->isdu[dev->n_isdu++] = item;
		} else if (!strcmp(word, "rec") && dev) {
			char *index = token(&p), *sub = token(&p), *offset = token(&p), *bits = token(&p);
			if (!bits) continue;
			dev->rec = grow(dev->rec, dev->n_rec, sizeof(rec_t));
			dev->rec[dev->n_rec++] = (rec_t){ (uint16_t)strtoul(index, NULL, 0), (uint8_t)strtoul(sub, NULL, 0),
				(uint16_t)strtoul(offset, NULL, 0), (uint16_t)strtoul(bits, NULL, 0) };
		} else if (!strcmp(word, "wpstore") && dev) {
			char *index = token(&p), *bit = token(&p), *number = token(&p);
			if (!number) continue;
			dev->wp_index = (int)strtoul(index, NULL, 0);
			dev->wp_bit = (int)strtoul(bit, NULL, 0);
			dev->wp_number = (int)strtoul(number, NULL, 0);
		} else if (!strcmp(word, "wpfield") && dev && dev->n_wp_field < 16) {
			char *sub = token(&p), *at = token(&p), *len = token(&p);
			if (!len) continue;
			dev->wp_field[dev->n_wp_field++] = (wpfield_t){ (uint8_t)strtoul(sub, NULL, 0), (uint8_t)strtoul(at, NULL, 0), (uint8_t)strtoul(len, NULL, 0) };
		} else if (!strcmp(word, "pdin") && dev) {
			values(&p, dev->pdin, 32);
		}
	}

	for (int i = 0; i < n_port_dev; i++) {
		int m, n;
		char name[64];
		if (sscanf(port_dev[i], "%d %d %63s", &m, &n, name) != 3) continue;
		port_t *port = &s->masters[m].ports[n];
		port->dev = find_device(s, name);
		if (port->dev >= 0) {
			device_t *d = &s->devices[port->dev];
			port->isdu = malloc((size_t)(d->n_isdu + 1) * sizeof(isdu_t));
			memcpy(port->isdu, d->isdu, (size_t)d->n_isdu * sizeof(isdu_t));
			port->n_isdu = d->n_isdu;
			port->was_present = 1;
		}
	}
	free(port_dev);
}

static void data_file_path(char *path, size_t size)
{
	const char *env = getenv("IOLINK_SIM_FILE");
	Dl_info info;
	if (env && *env) { snprintf(path, size, "%s", env); return; }
	if (dladdr((void *)data_file_path, &info) && info.dli_fname) {
		snprintf(path, size, "%s", info.dli_fname);
		char *slash = strrchr(path, '/');
		if (slash) { slash[1] = 0; strncat(path, "iolink_sim.txt", size - strlen(path) - 1); return; }
	}
	snprintf(path, size, "iolink_sim.txt");
}

/* Reads the data file again when its path or time stamp changed. Masters keep their open state;
 * ports that keep the same device keep its mode, and in the same file its parameters and outputs
 * (another file's devices start with their own). */
static void sync_sim(void)
{
	char path[4096];
	struct stat st;
	data_file_path(path, sizeof path);
	if (stat(path, &st) != 0) return;
	if (!strcmp(path, loaded_path) && st.st_mtim.tv_sec == loaded_mtime.tv_sec && st.st_mtim.tv_nsec == loaded_mtime.tv_nsec) return;

	FILE *f = fopen(path, "r");
	if (!f) return;
	sim_t next = { 0 };
	parse(f, &next);
	fclose(f);

	int same_file = !strcmp(path, loaded_path);
	for (int m = 0; m < next.n_masters && m < sim.n_masters; m++) {
		master_t *nm = &next.masters[m], *om = &sim.masters[m];
		if (strcmp(nm->ip, om->ip)) continue;
		nm->open = om->open;
		for (int p = 0; p < nm->n_ports && p < om->n_ports; p++) {
			port_t *np = &nm->ports[p], *op = &om->ports[p];
			np->was_present |= op->was_present;
			np->target_mode = op->target_mode;
			if (same_file && np->dev >= 0 && op->dev >= 0 && device_id(&next.devices[np->dev]) == device_id(&sim.devices[op->dev])) {
				free(np->isdu);
				np->isdu = op->isdu; np->n_isdu = op->n_isdu;
				op->isdu = NULL; op->n_isdu = 0;
				memcpy(np->pdout, op->pdout, sizeof np->pdout);
			}
		}
	}
	free_sim(&sim);
	sim = next;
	snprintf(loaded_path, sizeof loaded_path, "%s", path);
	loaded_mtime = st.st_mtim;
}

static int udp_masters_visible(void)
{
	const char *env = getenv("IOLINK_SIM_UDP_MASTERS");
	return env && *env ? atoi(env) : 1;
}

static int usb_enabled(void)
{
	const char *env = getenv("IOLINK_SIM_USB");
	return !(env && !strcasecmp(env, "off"));
}

/* The UDP masters answering a search, in file order, limited by IOLINK_SIM_UDP_MASTERS. */
static int udp_visible(int index)
{
	int seen = 0;
	for (int m = 0; m < sim.n_masters; m++) {
		if (sim.masters[m].usb) continue;
		if (m == index) return seen < udp_masters_visible();
		seen++;
	}
	return 0;
}

static master_t *open_master(int handle)
{
	if (handle < 1 || handle > sim.n_masters || !sim.masters[handle - 1].open) return NULL;
	return &sim.masters[handle - 1];
}

static int port_status(master_t *m, int port)
{
	if (port_device(m, port)) return ST_READY;
	return m->ports[port].was_present ? ST_LOST_CONNECTION : ST_TRY_CONNECTION;
}

#define ENTER(handle, port) \
	pthread_mutex_lock(&lock); sync_sim(); \
	master_t *m = open_master(handle); \
	if (!m || (int)(port) >= m->n_ports) { pthread_mutex_unlock(&lock); return ERR_UNKNOWN; }
#define LEAVE(result) do { pthread_mutex_unlock(&lock); return (result); } while (0)

int IOL_GetUDPDevicesEx(uint8_t *list, uint32_t ipSearchAddress, int maxNumberOfEntries)
{
	int count = 0;
	pthread_mutex_lock(&lock);
	sync_sim();
	memset(list, 0, 6720);
	for (int m = 0; m < sim.n_masters && count < maxNumberOfEntries && count < 6720 / ENTRY_SIZE; m++) {
		unsigned a[4];
		if (sim.masters[m].usb || !udp_visible(m)) continue;
		if (sscanf(sim.masters[m].ip, "%u.%u.%u.%u", &a[0], &a[1], &a[2], &a[3]) != 4) continue;
		/* A broadcast reaches the master when every octet that is not 255 equals the master's. */
		int reached = 1;
		for (int i = 0; i < 4; i++) {
			unsigned octet = (ipSearchAddress >> (8 * i)) & 0xFF;
			if (octet != 0xFF && octet != a[i]) reached = 0;
		}
		if (!reached) continue;
		memcpy(list + count * ENTRY_SIZE, sim.masters[m].ip, ENTRY_NAME_SIZE - 1);
		memcpy(list + count * ENTRY_SIZE + ENTRY_NAME_SIZE, sim.masters[m].netname, ENTRY_SIZE - ENTRY_NAME_SIZE - 1);
		count++;
	}
	LEAVE(count);
}

int IOL_GetUDPDevices(uint8_t *list, int maxNumberOfEntries)
{
	return IOL_GetUDPDevicesEx(list, 0xFFFFFFFF, maxNumberOfEntries);
}

int IOL_Create(char *device)
{
	pthread_mutex_lock(&lock);
	sync_sim();
	for (int m = 0; m < sim.n_masters; m++) {
		master_t *master = &sim.masters[m];
		int usb = !strcasecmp(device, "USB");
		if (usb ? (master->usb && usb_enabled()) : (!master->usb && !strcmp(master->ip, device) && udp_visible(m))) {
			master->open = 1;
			LEAVE(m + 1);
		}
	}
	LEAVE(0);
}

int IOL_Destroy(int handle)
{
	ENTER(handle, -1);
	m->open = 0;
	LEAVE(ERR_NONE);
}

int IOL_GetPortConfig(int handle, uint32_t port, TPortConfiguration *config)
{
	ENTER(handle, port);
	device_t *d = port_device(m, (int)port);
	memset(config, 0, sizeof *config);
	config->TargetMode = m->ports[port].target_mode;
	if (d) {
		memcpy(config->VendorID, d->dpp + 7, 2);
		memcpy(config->DeviceID, d->dpp + 9, 3);
		config->InputLength = (uint8_t)d->pdin_len;
		config->OutputLength = (uint8_t)d->pdout_len;
	}
	LEAVE(ERR_NONE);
}

int IOL_SetPortConfig(int handle, uint32_t port, TPortConfiguration *config)
{
	ENTER(handle, port);
	m->ports[port].target_mode = config->TargetMode;
	LEAVE(ERR_NONE);
}

int IOL_GetModeEx(int handle, uint32_t port, TInfoEx *info, int onlyStatus)
{
	ENTER(handle, port);
	device_t *d = port_device(m, (int)port);
	memset(info, 0, sizeof *info);
	info->ActualMode = 0;   /* IO-Link device port */
	info->DeviceStatus = (uint8_t)port_status(m, (int)port);
	info->CurrentBaudrate = d ? 2 : 0;   /* COM3 */
	if (d) memcpy(info->DirectParameterPage, d->dpp, 16);
	(void)onlyStatus;
	LEAVE(ERR_NONE);
}

int IOL_SetCommand(int handle, uint32_t port, uint32_t command)
{
	ENTER(handle, port);
	(void)command;   /* a device reset keeps the stored parameters */
	LEAVE(ERR_NONE);
}

int IOL_GetMasterInfo(int handle, TMasterInfo *info)
{
	ENTER(handle, -1);
	memset(info, 0, sizeof *info);
	snprintf(info->Version, sizeof info->Version, "%s", m->usb ? "USB-IOLM" : "UDP-IOLM");
	info->Major = 2; info->Minor = 1; info->Build = 0;
	info->MajorRevisionIOLStack = 1; info->MinorRevisionIOLStack = 1; info->BuildRevisionIOLStack = 3;
	LEAVE(ERR_NONE);
}

int IOL_GetDLLInfo(TDllInfo *info)
{
	memset(info, 0, sizeof *info);
	snprintf(info->Build, sizeof info->Build, "stand-in");
	snprintf(info->Datum, sizeof info->Datum, "stubs");
	snprintf(info->Version, sizeof info->Version, "2.0.0");
	return ERR_NONE;
}

static int read_pd(int handle, uint32_t port, TProcessData *data, uint32_t *length, uint32_t *status, int inputs)
{
	ENTER(handle, port);
	device_t *d = port_device(m, (int)port);
	memset(data, 0, sizeof *data);
	*status = (uint32_t)port_status(m, (int)port);
	*length = 0;
	if (d) {
		*length = (uint32_t)(inputs ? d->pdin_len : d->pdout_len);
		memcpy(data->ProcessData, inputs ? d->pdin : m->ports[port].pdout, *length);
	}
	LEAVE(ERR_NONE);
}

int IOL_ReadInputs(int handle, uint32_t port, TProcessData *data, uint32_t *length, uint32_t *status)
{
	return read_pd(handle, port, data, length, status, 1);
}

int IOL_ReadOutputs(int handle, uint32_t port, TProcessData *data, uint32_t *length, uint32_t *status)
{
	return read_pd(handle, port, data, length, status, 0);
}

int IOL_WriteOutputs(int handle, uint32_t port, TProcessData *data, uint32_t length)
{
	ENTER(handle, port);
	device_t *d = port_device(m, (int)port);
	if (!d) LEAVE(ERR_PORT_SYNC_DISCON);
	uint8_t *out = m->ports[port].pdout;
	memcpy(out, data->ProcessData, (size_t)(length < (uint32_t)d->pdout_len ? length : (uint32_t)d->pdout_len));
	/* The store bit of the control word (output bytes 0-1) keeps the listed outputs as work piece n. */
	int n = d->wp_index ? out[d->wp_number] : 0;
	if (n && ((out[0] << 8 | out[1]) & d->wp_bit))
		for (int i = 0; i < d->n_wp_field; i++)
			keep(&m->ports[port], d->wp_index + n - 1, d->wp_field[i].sub, out + d->wp_field[i].at, d->wp_field[i].len);
	LEAVE(ERR_NONE);
}

/* Bit field of a record: bits offset .. offset+bits-1 counted from the record's last bit, as
 * bytes right-aligned (most significant first). */
static int get_bits(const isdu_t *record, const rec_t *r, uint8_t *out)
{
	int n = (r->bits + 7) / 8, total = 8 * record->len;
	memset(out, 0, (size_t)n);
	for (int b = 0; b < r->bits && r->offset + b < total; b++) {
		int from = total - 1 - (r->offset + b);
		if (record->data[from / 8] >> (7 - from % 8) & 1) out[n - 1 - b / 8] |= (uint8_t)(1 << (b % 8));
	}
	return n;
}

static void set_bits(isdu_t *record, const rec_t *r, const uint8_t *in, int len)
{
	int n = (r->bits + 7) / 8, total = 8 * record->len;
	for (int b = 0; b < r->bits && r->offset + b < total; b++) {
		int from = total - 1 - (r->offset + b), at = n - 1 - b / 8;
		int bit = at >= n - len && at >= 0 ? in[at - (n - len)] >> (b % 8) & 1 : 0;
		if (bit) record->data[from / 8] |= (uint8_t)(1 << (7 - from % 8));
		else record->data[from / 8] &= (uint8_t)~(1 << (7 - from % 8));
	}
}

static const rec_t *find_rec(const device_t *d, int index, int sub)
{
	for (int i = 0; i < d->n_rec; i++)
		if (d->rec[i].index == index && d->rec[i].sub == sub) return &d->rec[i];
	return NULL;
}

/* The record at index 0 of a port: until written, zeros as long as its "rec" lines reach. */
static isdu_t *record_at(port_t *pt, const device_t *d, int index)
{
	isdu_t *record = find_isdu(pt->isdu, pt->n_isdu, index, 0);
	int bits = 0;
	for (int i = 0; i < d->n_rec; i++)
		if (d->rec[i].index == index && d->rec[i].offset + d->rec[i].bits > bits) bits = d->rec[i].offset + d->rec[i].bits;
	if (record || !bits) return record;
	pt->isdu = grow(pt->isdu, pt->n_isdu, sizeof(isdu_t));
	record = &pt->isdu[pt->n_isdu++];
	memset(record, 0, sizeof *record);
	record->index = (uint16_t)index;
	record->len = (uint8_t)((bits + 7) / 8);
	return record;
}

int IOL_ReadReq(int handle, uint32_t port, TParameter *parameter)
{
	ENTER(handle, port);
	device_t *d = port_device(m, (int)port);
	port_t *pt = &m->ports[port];
	parameter->Length = 0;
	parameter->ErrorCode = parameter->AdditionalCode = 0;
	if (!d) LEAVE(ERR_PORT_SYNC_DISCON);
	isdu_t *record = record_at(pt, d, parameter->Index);
	isdu_t *item = find_isdu(pt->isdu, pt->n_isdu, parameter->Index, parameter->SubIndex);
	const rec_t *r = parameter->SubIndex ? find_rec(d, parameter->Index, parameter->SubIndex) : NULL;
	if (r && record) parameter->Length = (uint8_t)get_bits(record, r, parameter->Result);
	else if (item) { memcpy(parameter->Result, item->data, item->len); parameter->Length = item->len; }
	/* IO-Link indexes 0x28/0x29: the process data inputs/outputs as they are now. */
	else if (parameter->Index == 0x28) { memcpy(parameter->Result, d->pdin, (size_t)d->pdin_len); parameter->Length = (uint8_t)d->pdin_len; }
	else if (parameter->Index == 0x29) { memcpy(parameter->Result, pt->pdout, (size_t)d->pdout_len); parameter->Length = (uint8_t)d->pdout_len; }
	LEAVE(ERR_NONE);
}

int IOL_WriteReq(int handle, uint32_t port, TParameter *parameter)
{
	ENTER(handle, port);
	device_t *d = port_device(m, (int)port);
	port_t *pt = &m->ports[port];
	parameter->ErrorCode = parameter->AdditionalCode = 0;
	if (!d) LEAVE(ERR_PORT_SYNC_DISCON);
	int len = parameter->Length > MAX_ISDU_LEN ? MAX_ISDU_LEN : parameter->Length;
	const rec_t *r = parameter->SubIndex ? find_rec(d, parameter->Index, parameter->SubIndex) : NULL;
	isdu_t *record = r ? record_at(pt, d, parameter->Index) : NULL;
	if (record) { set_bits(record, r, parameter->Result, len); LEAVE(ERR_NONE); }
	keep(pt, parameter->Index, parameter->SubIndex, parameter->Result, len);
	/* Service writes: the serial written to 4001 is the one 0x15 reads; a write to 4011 sets
	 * the cycle counter (index 66) to 0. */
	static const uint8_t zeros[MAX_ISDU_LEN];
	isdu_t *counter = find_isdu(pt->isdu, pt->n_isdu, 66, 0);
	if (parameter->Index == 4001) keep(pt, 0x15, 0, parameter->Result, len);
	else if (parameter->Index == 4011) keep(pt, 66, 0, zeros, counter ? counter->len : 4);
	LEAVE(ERR_NONE);
}

int IOL_ReadEvent(int handle, TEvent *event, uint32_t *status)
{
	ENTER(handle, -1);
	memset(event, 0, sizeof *event);
	*status = 0;   /* no events pending */
	LEAVE(ERR_NONE);
}
