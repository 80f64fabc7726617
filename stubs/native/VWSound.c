/* Stand-in for VWSound.dll, the maker's Windows sound engine (not available here), with the 15
   exports VWSoundWrapper.cs imports. There is no audio device: a clock running at the set speed
   stands in for playback. WAV (PCM 8/16/24/32-bit, float) is read here, MP3/WMA through
   ffprobe/ffmpeg. Positions and lengths are sample frames. At the end of the play range message
   1124 is posted to the window given to Open the way Mono's WinForms posts messages (an X11
   ClientMessage of type _SWF_PostMessageAtom, sent through libxcb). Handles are checked ids. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <fcntl.h>
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))
#define NSLOT 256

typedef struct { int64_t TotalTime; int32_t BitsPerSec, SamplesPerSec, BitsPerSample, Channels, FormatTag, bVBR; } VWFILEINFO;
typedef struct {
	VWFILEINFO fi;
	int fd, tag, bits, align, playing, nr, cancel, decoding; /* fd: WAV data; else decoded by ffmpeg */
	int64_t off, st, et, pos, nenv, done; /* pos: position at time at */
	double at, speed;
	uint32_t hwnd;
	char *path;
	int16_t *env; /* ffmpeg: peak per block of rate/100 frames */
	pthread_t dec;
} snd;

static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t cv = PTHREAD_COND_INITIALIZER;
static snd *slot[NSLOT];
static uintptr_t gen[NSLOT];
static int volume = 25000;

static double now(void) { struct timespec t; clock_gettime(CLOCK_MONOTONIC, &t); return t.tv_sec + t.tv_nsec / 1e9; }
static uint32_t u32(const uint8_t *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }
static int64_t clamp(int64_t v, int64_t lo, int64_t hi) { return v < lo ? lo : v > hi ? hi : v; }

static snd *get(void *h) { /* under mu */
	uintptr_t v = (uintptr_t)h - 1, i = v & 0xFF;
	return h && i < NSLOT && slot[i] && gen[i] == v >> 8 ? slot[i] : NULL;
}
static int64_t cur(snd *s) {
	if (!s->playing) return s->pos;
	int64_t p = s->pos + (int64_t)((now() - s->at) * s->speed * s->fi.SamplesPerSec);
	return p < s->et ? p : s->et;
}
static void anchor(snd *s, int64_t pos) { s->pos = pos; s->at = now(); pthread_cond_signal(&cv); }

static char *utf8(const uint16_t *w) { /* UTF-16 -> UTF-8, '\' -> '/', "//" -> "/" */
	size_t n = 0;
	while (w[n]) n++;
	char *o = malloc(n * 3 + 1), *p = o;
	for (size_t i = 0; i < n; i++) {
		uint32_t c = w[i];
		if (c >= 0xD800 && c < 0xDC00 && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000) c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
		if (c == '\\') c = '/';
		if (c == '/' && p > o && p[-1] == '/') continue;
		if (c < 0x80) *p++ = c;
		else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 63); }
		else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 63); *p++ = 0x80 | (c & 63); }
		else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | (c >> 12 & 63); *p++ = 0x80 | (c >> 6 & 63); *p++ = 0x80 | (c & 63); }
	}
	*p = 0;
	return o;
}

static FILE *run(const char *fmt, const char *fn) { /* popen with fn shell-quoted into fmt */
	char *q = malloc(strlen(fn) * 4 + 3), *p = q, *cmd;
	*p++ = '\'';
	for (; *fn; fn++) if (*fn == '\'') { memcpy(p, "'\\''", 4); p += 4; } else *p++ = *fn;
	*p++ = '\''; *p = 0;
	FILE *f = NULL;
	if (asprintf(&cmd, fmt, q) >= 0) { f = popen(cmd, "re"); free(cmd); }
	free(q);
	return f;
}

/* 1 = WAV read, 0 = not RIFF/WAVE, -1 = missing or unsupported */
static int open_wav(snd *s, const char *fn) {
	uint8_t h[40];
	int fd = open(fn, O_RDONLY | O_CLOEXEC), fmt = 0;
	if (fd < 0) return -1;
	int64_t size = lseek(fd, 0, SEEK_END), off = 12, data = -1, dlen = 0;
	if (pread(fd, h, 12, 0) != 12 || memcmp(h, "RIFF", 4) || memcmp(h + 8, "WAVE", 4)) { close(fd); return 0; }
	while (off + 8 <= size && pread(fd, h, 8, off) == 8) {
		uint32_t len = u32(h + 4);
		uint8_t *f = h + 8;
		if (!memcmp(h, "fmt ", 4) && len >= 16 && pread(fd, f, len < 26 ? 16 : 26, off + 8) > 0) {
			fmt = 1;
			s->tag = f[0] | f[1] << 8; s->fi.Channels = f[2] | f[3] << 8; s->fi.SamplesPerSec = u32(f + 4);
			s->fi.BitsPerSec = u32(f + 8) * 8; s->align = f[12] | f[13] << 8; s->bits = f[14] | f[15] << 8;
			if (s->tag == 0xFFFE && len >= 26) s->tag = f[24] | f[25] << 8;
		} else if (!memcmp(h, "data", 4)) {
			data = off + 8;
			dlen = len == 0 || len == 0xFFFFFFFF || data + len > size ? size - data : len;
		}
		off += 8 + (int64_t)len + (len & 1);
	}
	s->fi.FormatTag = s->tag; s->fi.BitsPerSample = s->bits;
	if (fmt && data >= 0 && s->fi.SamplesPerSec > 0 && s->fi.Channels > 0 && s->align >= s->bits / 8 * s->fi.Channels &&
	    ((s->tag == 1 && s->bits % 8 == 0 && s->bits && s->bits <= 32) || (s->tag == 3 && (s->bits == 32 || s->bits == 64))))
		s->fi.TotalTime = dlen / s->align;
	if (s->fi.TotalTime <= 0) { close(fd); return -1; }
	s->fd = fd; s->off = data;
	return 1;
}

static int open_ff(snd *s, const char *fn) {
	FILE *f = run("ffprobe -v error -select_streams a:0 -show_entries stream=sample_rate,channels,bit_rate,codec_tag,bits_per_sample:format=duration,bit_rate"
	              " -of default=nw=1 -i file:%s 2>/dev/null", fn);
	char line[256];
	double dur = 0;
	int rate = 0, ch = 0, br = 0, tag = 0, bits = 0;
	if (!f) return -1;
	while (fgets(line, sizeof line, f)) {
		sscanf(line, "sample_rate=%d", &rate); sscanf(line, "channels=%d", &ch);
		sscanf(line, "codec_tag=%i", &tag); sscanf(line, "duration=%lf", &dur);
		sscanf(line, "bits_per_sample=%d", &bits);
		if (!br) sscanf(line, "bit_rate=%d", &br);
	}
	pclose(f);
	if (rate <= 0 || ch <= 0 || llround(dur * rate) <= 0) return -1;
	s->fi = (VWFILEINFO){ llround(dur * rate), br, rate, bits, ch, tag ? tag : 0x55, 0 };
	s->path = strdup(fn);
	return 1;
}

static void *decode(void *arg) { /* ffmpeg -> peak envelope */
	snd *s = arg;
	int ch = s->fi.Channels, stop = 0;
	int64_t blk = s->fi.SamplesPerSec / 100 + 1, fr = 0;
	int16_t buf[4096];
	size_t n;
	FILE *f = run("ffmpeg -nostdin -v error -i file:%s -f s16le -acodec pcm_s16le - 2>/dev/null", s->path);
	while (f && !stop && (n = fread(buf, 2 * ch, 4096 / ch, f)) > 0) {
		pthread_mutex_lock(&mu);
		for (size_t i = 0; i < n * ch; i++) {
			int64_t b = (fr + i / ch) / blk;
			int v = buf[i] < -32767 ? 32767 : abs(buf[i]);
			if (b < s->nenv && v > s->env[b]) s->env[b] = v;
		}
		s->done = fr += n;
		stop = s->cancel;
		pthread_mutex_unlock(&mu);
	}
	if (f) pclose(f);
	pthread_mutex_lock(&mu);
	s->done = INT64_MAX;
	pthread_mutex_unlock(&mu);
	return NULL;
}

static int level(snd *s, int64_t a, int64_t b) { /* peak |sample| of frames [a, b), 16-bit scale */
	double peak = 0;
	if (s->fd < 0) {
		int64_t blk = s->fi.SamplesPerSec / 100 + 1;
		if (b > s->done) return -1;
		for (int64_t i = a / blk; i * blk < b && i < s->nenv; i++) if (s->env[i] > peak) peak = s->env[i];
		return peak;
	}
	uint8_t buf[65536];
	int bps = s->bits / 8;
	while (a < b) {
		int64_t n = b - a < (int64_t)sizeof buf / s->align ? b - a : (int64_t)sizeof buf / s->align;
		if (pread(s->fd, buf, n * s->align, s->off + a * s->align) != n * s->align) return -1;
		for (int64_t i = 0; i < n * s->align; i += s->align)
			for (int c = 0; c < s->fi.Channels; c++) {
				uint8_t *p = buf + i + c * bps;
				double v; float fl;
				if (s->tag == 3 && bps == 4) { memcpy(&fl, p, 4); v = fl * 32767.0; }
				else if (s->tag == 3) { memcpy(&v, p, 8); v *= 32767.0; }
				else if (bps == 1) v = (p[0] - 128) << 8;
				else { uint32_t u = 0; for (int k = 0; k < bps; k++) u |= (uint32_t)p[k] << (8 * (4 - bps + k)); v = (int32_t)u >> 16; }
				if (fabs(v) > peak) peak = fabs(v);
			}
		a += n;
	}
	return peak > 32767 ? 32767 : (int)peak;
}

typedef struct { uint8_t type, format; uint16_t seq; uint32_t window, atom, data[5]; } xcb_cmsg;
static void post_msg(uint32_t w, uint32_t msg) { /* as Mono's XplatUIX11.PostMessage, from any thread */
	static void *lib;
	if (!lib && !(lib = dlopen("libxcb.so.1", RTLD_LAZY))) return;
	void *(*connect)(const char *, int *) = dlsym(lib, "xcb_connect");
	int (*has_error)(void *) = dlsym(lib, "xcb_connection_has_error");
	unsigned (*intern)(void *, uint8_t, uint16_t, const char *) = dlsym(lib, "xcb_intern_atom");
	uint32_t *(*reply)(void *, unsigned, void *) = dlsym(lib, "xcb_intern_atom_reply");
	unsigned (*send)(void *, uint8_t, uint32_t, uint32_t, const char *) = dlsym(lib, "xcb_send_event_checked");
	void *(*check)(void *, unsigned) = dlsym(lib, "xcb_request_check");
	void (*disconnect)(void *) = dlsym(lib, "xcb_disconnect");
	void *c = connect(NULL, NULL);
	if (!has_error(c)) {
		uint32_t *a = reply(c, intern(c, 0, 20, "_SWF_PostMessageAtom"), NULL);
		xcb_cmsg ev = { 33, 32, 0, w, a ? a[2] : 0, { w, msg } }; /* ClientMessage {hwnd, msg, wParam, lParam} */
		free(a);
		free(check(c, send(c, 0, w, 0, (const char *)&ev))); /* a destroyed window only gives BadWindow here */
	}
	disconnect(c);
}

static void *timer(void *u) { /* ends the ranges: stop at et and post 1124 */
	pthread_mutex_lock(&mu);
	for (;;) {
		double t = now(), wait = 1, d;
		for (int i = 0; i < NSLOT; i++) {
			snd *s = slot[i];
			if (!s || !s->playing) continue;
			d = (s->et - s->pos) / (s->speed * s->fi.SamplesPerSec) - (t - s->at);
			if (d <= 0) {
				s->pos = s->et; s->playing = 0;
				if (s->hwnd) post_msg(s->hwnd, 1124);
			} else if (d < wait) wait = d;
		}
		struct timespec ts;
		clock_gettime(CLOCK_REALTIME, &ts);
		d = ts.tv_nsec / 1e9 + wait;
		ts.tv_sec += (time_t)d; ts.tv_nsec = (d - (time_t)d) * 1e9;
		pthread_cond_timedwait(&cv, &mu, &ts);
	}
	return u;
}
static void start_timer(void) { pthread_t t; pthread_create(&t, NULL, timer, NULL); pthread_detach(t); }

static void release(snd *s) {
	if (s->decoding) pthread_join(s->dec, NULL);
	if (s->fd >= 0) close(s->fd);
	free(s->path); free(s->env); free(s);
}
static void range(snd *s, int64_t st, int64_t et) {
	s->st = clamp(st, 0, s->fi.TotalTime);
	s->et = et <= 0 ? s->fi.TotalTime : clamp(et, 0, s->fi.TotalTime);
}

EXPORT void *VWSoundOpen(const uint16_t *filename, int64_t st, int64_t et, void *hWnd) {
	if (!filename) return NULL;
	char *fn = utf8(filename);
	snd *s = calloc(1, sizeof *s);
	void *h = NULL;
	s->fd = -1; s->speed = 1; s->hwnd = (uintptr_t)hWnd;
	int r = open_wav(s, fn);
	if (r == 0) r = open_ff(s, fn);
	free(fn);
	pthread_mutex_lock(&mu);
	for (uintptr_t i = 0; r > 0 && i < NSLOT && !h; i++)
		if (!slot[i]) { slot[i] = s; h = (void *)((gen[i] << 8 | i) + 1); }
	pthread_mutex_unlock(&mu);
	if (!h) release(s);
	else { range(s, st, et); s->pos = s->st; }
	return h;
}

#define WITH(h) snd *s; int r = 0; pthread_mutex_lock(&mu); if (!(s = get(h))) r = -1; else
#define DONE pthread_mutex_unlock(&mu); return r;

EXPORT int32_t VWSoundPlay(void *h) {
	static pthread_once_t once = PTHREAD_ONCE_INIT;
	pthread_once(&once, start_timer);
	WITH(h) if (!s->playing) {
		if (s->et <= s->st) r = -1;
		else {
			if (s->path && !s->decoding) {
				s->nenv = s->fi.TotalTime * 11 / 10 / (s->fi.SamplesPerSec / 100 + 1) + 16;
				s->env = calloc(s->nenv, sizeof *s->env);
				s->decoding = !pthread_create(&s->dec, NULL, decode, s);
			}
			s->playing = 1;
			anchor(s, s->pos);
		}
	}
	DONE
}
EXPORT int32_t VWSoundPause(void *h) { WITH(h) if (s->playing) { anchor(s, cur(s)); s->playing = 0; } DONE }
EXPORT int32_t VWSoundStop(void *h) { WITH(h) { s->playing = 0; anchor(s, s->st); } DONE }
EXPORT int32_t VWSoundSeek(void *h, int64_t t) { WITH(h) anchor(s, clamp(t, s->st, s->et)); DONE }
EXPORT int32_t VWSoundSetDuration(void *h, int64_t st, int64_t et) {
	WITH(h) {
		int64_t p = cur(s);
		range(s, st, et);
		anchor(s, p < s->st || p > s->et ? s->st : p);
	}
	DONE
}
EXPORT int32_t VWSoundClose(void *h) {
	snd *s;
	pthread_mutex_lock(&mu);
	if ((s = get(h))) { slot[((uintptr_t)h - 1) & 0xFF] = NULL; gen[((uintptr_t)h - 1) & 0xFF]++; s->cancel = 1; }
	pthread_mutex_unlock(&mu);
	if (s) release(s);
	return s ? 0 : -1;
}
EXPORT int32_t VWSoundGetFileInfo(void *h, VWFILEINFO *info) { WITH(h) { if (info) *info = s->fi; else r = -1; } DONE }
EXPORT int32_t VWSoundGetLevel(void *h) {
	WITH(h) if (s->playing) {
		int64_t b = cur(s);
		r = level(s, clamp(b - (int64_t)(0.1 * s->speed * s->fi.SamplesPerSec), 0, b), b);
	}
	DONE
}
EXPORT int64_t VWSoundGetTimeCounter(void *h) {
	int64_t t = -1;
	pthread_mutex_lock(&mu);
	snd *s = get(h);
	if (s) t = clamp(cur(s), 0, s->et);
	pthread_mutex_unlock(&mu);
	return t;
}
EXPORT int32_t VWSoundSetSpeed(void *h, double speed, int32_t bPitch) {
	WITH(h) {
		if (speed > 0 && speed <= 4) { anchor(s, cur(s)); s->speed = speed; }
		else r = -1;
	}
	DONE
}
EXPORT int32_t VWSoundSetNR(void *h, int32_t lv) { WITH(h) s->nr = clamp(lv, 0, 5); DONE }
EXPORT int32_t VWSoundSetVolume(int32_t v) { volume = clamp(v, 0, 65535); return 0; }
EXPORT int32_t VWSoundGetVolume(void) { return volume; }
EXPORT void VWSoundCheck(void) {}
