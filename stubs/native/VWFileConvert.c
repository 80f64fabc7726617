/* Stand-in for VWFileConvert.dll, the sound-file converter the program calls through
 * VWFileConvertWrapper (the original Windows DLL is not available). Same five exports. Convert
 * checks its arguments, starts a job thread and returns; the job writes "<dst>.part" and renames
 * it on success. WAV output: the source is read as PCM WAV in C (anything else is decoded by
 * ffmpeg), resampled (windowed sinc) and written as 16-bit or unsigned 8-bit PCM. WMA output:
 * encoded by ffmpeg (wmav2, CBR). Status numbers are those of ConvertInfoEventArgs.ConvertStatus.
 * Handles are slot + generation ids checked under a mutex (stale or 0 -> -1). */
#define _GNU_SOURCE
#include <fcntl.h>
#include <math.h>
#include <pthread.h>
#include <signal.h>
#include <spawn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <unistd.h>

#define API __attribute__((visibility("default")))
#define NSLOT 64
#define PATHMAX 4096
enum { IDLE = 0, CONVERTING = 1, DONE = 2, CANCELLED = 4, FAILED = 5 };
extern char **environ;

typedef struct {
	int used, state, codec, samp, bit, rate, has_thread;
	volatile int cancel;
	unsigned gen;
	pthread_t th;
	char src[PATHMAX], dst[PATHMAX], part[PATHMAX + 8];
} job_t;

typedef struct { FILE *f; int fmt, ch, rate, bits; uint64_t left; uint8_t raw[65536]; } wav_t;

static job_t jobs[NSLOT];
static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static const int RATES[] = { 44100, 22050, 16000, 11025, 8000 }, KBPS[] = { 128, 96, 64, 48, 32 };

/* handle = generation << 8 | (slot + 1); call with mu held */
static job_t *get(void *h)
{
	uintptr_t v = (uintptr_t)h;
	int s = (int)(v & 0xff) - 1;
	return s >= 0 && s < NSLOT && jobs[s].used && jobs[s].gen == (unsigned)(v >> 8) ? &jobs[s] : NULL;
}

/* UTF-16 path -> UTF-8, '\' -> '/', "//" -> "/" */
static int path8(const uint16_t *w, char *o, size_t n)
{
	size_t k = 0;
	for (; w && *w; w++) {
		uint32_t c = *w;
		if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (*++w - 0xDC00);
		if (c == '\\') c = '/';
		if (c == '/' && k && o[k - 1] == '/') continue;
		if (k + 5 > n) return -1;
		if (c < 0x80) o[k++] = c;
		else if (c < 0x800) { o[k++] = 0xC0 | c >> 6; o[k++] = 0x80 | (c & 63); }
		else if (c < 0x10000) { o[k++] = 0xE0 | c >> 12; o[k++] = 0x80 | (c >> 6 & 63); o[k++] = 0x80 | (c & 63); }
		else { o[k++] = 0xF0 | c >> 18; o[k++] = 0x80 | (c >> 12 & 63); o[k++] = 0x80 | (c >> 6 & 63); o[k++] = 0x80 | (c & 63); }
	}
	o[k] = 0;
	return k ? 0 : -1;
}

static int have_ffmpeg(void)
{
	char b[PATHMAX];
	for (const char *p = getenv("PATH"); p && *p; ) {
		size_t n = strcspn(p, ":");
		snprintf(b, sizeof b, "%.*s/ffmpeg", (int)n, p);
		if (!access(b, X_OK)) return 1;
		p += n + (p[n] == ':');
	}
	return 0;
}

/* ffmpeg with stdin and stderr on /dev/null, stdout on out (or /dev/null) */
static pid_t run(char *const av[], int out)
{
	posix_spawn_file_actions_t fa;
	pid_t pid;
	posix_spawn_file_actions_init(&fa);
	posix_spawn_file_actions_addopen(&fa, 0, "/dev/null", O_RDONLY, 0);
	if (out >= 0) posix_spawn_file_actions_adddup2(&fa, out, 1);
	else posix_spawn_file_actions_addopen(&fa, 1, "/dev/null", O_WRONLY, 0);
	posix_spawn_file_actions_addopen(&fa, 2, "/dev/null", O_WRONLY, 0);
	if (posix_spawnp(&pid, "ffmpeg", &fa, NULL, av, environ)) pid = -1;
	posix_spawn_file_actions_destroy(&fa);
	return pid;
}

/* waits for the child, killing it on cancel; 0 when it exited with 0 */
static int finish(job_t *J, pid_t pid)
{
	int st = 0;
	pid_t r;
	while ((r = waitpid(pid, &st, WNOHANG)) == 0) {
		if (J->cancel) kill(pid, SIGKILL);
		usleep(20000);
	}
	return r == pid && WIFEXITED(st) && !WEXITSTATUS(st) ? 0 : -1;
}

static uint32_t le(const uint8_t *p, int n)
{
	uint32_t v = 0;
	while (n--) v = v << 8 | p[n];
	return v;
}

/* RIFF header up to the data chunk (works on pipes); 0 for PCM 8-32 bit or float 32/64 */
static int wav_open(wav_t *w)
{
	uint8_t b[40], c[8];
	int fmt = 0;
	if (!w->f || fread(b, 1, 12, w->f) != 12 || memcmp(b, "RIFF", 4) || memcmp(b + 8, "WAVE", 4)) return -1;
	while (fread(c, 1, 8, w->f) == 8) {
		uint32_t n = le(c + 4, 4), rest = n + (n & 1);
		if (!memcmp(c, "data", 4)) {
			w->left = n == 0 || n == 0xFFFFFFFF ? UINT64_MAX : n;
			return fmt && w->ch > 0 && w->rate > 0 &&
				((w->fmt == 1 && w->bits % 8 == 0 && w->bits >= 8 && w->bits <= 32) ||
				 (w->fmt == 3 && (w->bits == 32 || w->bits == 64))) ? 0 : -1;
		}
		if (!memcmp(c, "fmt ", 4) && n >= 16 && n <= sizeof b) {
			if (fread(b, 1, n, w->f) != n) return -1;
			w->fmt = le(b, 2); w->ch = le(b + 2, 2); w->rate = le(b + 4, 4); w->bits = le(b + 14, 2);
			if (w->fmt == 0xFFFE && n >= 26) w->fmt = le(b + 24, 2);
			fmt = 1;
			rest -= n;
		}
		while (rest--) if (getc(w->f) == EOF) return -1;
	}
	return -1;
}

/* up to frames frames as float -1..1, interleaved */
static size_t wav_read(wav_t *w, float *out, size_t frames)
{
	uint8_t *raw = w->raw;
	size_t bps = w->bits / 8, blk = bps * w->ch, got;
	if (frames > sizeof w->raw / blk) frames = sizeof w->raw / blk;
	if (frames > w->left / blk) frames = w->left / blk;
	got = fread(raw, blk, frames, w->f);
	if (w->left != UINT64_MAX) w->left -= got * blk;
	for (size_t i = 0; i < got * w->ch; i++) {
		const uint8_t *p = raw + i * bps;
		if (w->fmt == 3 && bps == 4) { float x; memcpy(&x, p, 4); out[i] = x; }
		else if (w->fmt == 3) { double x; memcpy(&x, p, 8); out[i] = x; }
		else if (bps == 1) out[i] = (p[0] - 128) / 128.f;
		else out[i] = (int32_t)(le(p, bps) << (32 - 8 * bps)) / 2147483648.f;
	}
	return got;
}

static void put(FILE *o, uint32_t v, int n)
{
	while (n--) { putc(v & 255, o); v >>= 8; }
}

static void wav_header(FILE *o, int ch, int rate, int bits, uint32_t bytes)
{
	fwrite("RIFF", 1, 4, o); put(o, 36 + bytes + (bytes & 1), 4); fwrite("WAVEfmt ", 1, 8, o);
	put(o, 16, 4); put(o, 1, 2); put(o, ch, 2); put(o, rate, 4);
	put(o, rate * ch * bits / 8, 4); put(o, ch * bits / 8, 2); put(o, bits, 2);
	fwrite("data", 1, 4, o); put(o, bytes, 4);
}

/* streaming windowed-sinc resampler (Blackman, 8 zero crossings, table with 256 steps) */
static int to_wav(job_t *J, wav_t *w, FILE *o)
{
	const int OS = 256, ch = w->ch, rate = RATES[J->samp], bits = J->bit ? 8 : 16;
	double r = (double)w->rate / rate, fc = r > 1 ? 1 / r : 1, hw = 8 / fc;
	int nt = (int)(hw * OS) + 2, W = (int)hw + 2, cap = 2 * W + 4096;
	float *tab = malloc(nt * sizeof *tab), *buf = malloc((size_t)cap * ch * sizeof *buf);
	int64_t b0 = 0, nb = 0, n = 0;
	uint32_t bytes = 0;
	int eof = 0;
	if (!tab || !buf) { free(tab); free(buf); return -1; }
	for (int k = 0; k < nt; k++) {
		double t = (double)k / OS, u = t / hw, x = M_PI * fc * t;
		tab[k] = u >= 1 ? 0 : fc * (k ? sin(x) / x : 1) * (0.42 + 0.5 * cos(M_PI * u) + 0.08 * cos(2 * M_PI * u));
	}
	wav_header(o, ch, rate, bits, 0);
	while (!J->cancel) {
		double x = n * r;
		if (eof && x >= b0 + nb) break;
		if (!eof && floor(x + hw) >= b0 + nb) {          /* refill, dropping what the window left */
			int64_t keep = (int64_t)x - W;
			if (keep > b0) {
				memmove(buf, buf + (keep - b0) * ch, (nb - (keep - b0)) * ch * sizeof *buf);
				nb -= keep - b0;
				b0 = keep;
			}
			size_t got = wav_read(w, buf + nb * ch, cap - nb);
			eof = !got;
			nb += got;
			continue;
		}
		int64_t lo = (int64_t)ceil(x - hw), hi = (int64_t)floor(x + hw);
		if (lo < b0) lo = b0;
		if (hi > b0 + nb - 1) hi = b0 + nb - 1;
		for (int c = 0; c < ch; c++) {
			double a = 0;
			for (int64_t i = lo; i <= hi; i++) {
				double d = fabs(x - i) * OS;
				int k = (int)d;
				a += (tab[k] + (tab[k + 1] - tab[k]) * (d - k)) * buf[(i - b0) * ch + c];
			}
			long v = lrint(a * (bits == 8 ? 128 : 32768)) + (bits == 8 ? 128 : 0);
			long lim = bits == 8 ? 255 : 32767, low = bits == 8 ? 0 : -32768;
			put(o, v < low ? low : v > lim ? lim : v, bits / 8);
			bytes += bits / 8;
		}
		n++;
	}
	if (bytes & 1) putc(0, o);
	free(tab);
	free(buf);
	fseek(o, 0, SEEK_SET);
	wav_header(o, ch, rate, bits, bytes);
	return J->cancel || ferror(o) ? -1 : 0;
}

/* the source as PCM WAV: read directly, else decoded by ffmpeg through a pipe */
static int open_src(job_t *J, wav_t *w, pid_t *pid)
{
	int fd[2];
	w->f = fopen(J->src, "rb");
	if (!wav_open(w)) return 0;
	if (w->f) fclose(w->f);
	w->f = NULL;
	if (pipe2(fd, O_CLOEXEC)) return -1;
	char *av[] = { "ffmpeg", "-nostdin", "-v", "quiet", "-i", J->src, "-vn", "-f", "wav", "-acodec", "pcm_s16le", "-", NULL };
	*pid = run(av, fd[1]);
	close(fd[1]);
	w->f = fdopen(fd[0], "rb");
	if (!w->f) close(fd[0]);
	return *pid > 0 ? wav_open(w) : -1;
}

static void *work(void *arg)
{
	job_t *J = arg;
	int ok = -1;
	pid_t pid = 0;
	if (J->codec == 1) {
		char br[8];
		snprintf(br, sizeof br, "%dk", KBPS[J->rate]);
		char *av[] = { "ffmpeg", "-nostdin", "-v", "quiet", "-y", "-i", J->src, "-vn", "-c:a", "wmav2", "-b:a", br, "-f", "asf", J->part, NULL };
		if ((pid = run(av, -1)) > 0) ok = finish(J, pid);
	} else {
		wav_t w = { 0 };
		FILE *o = fopen(J->part, "wb");
		if (o && !open_src(J, &w, &pid)) ok = to_wav(J, &w, o);
		if (o && fclose(o)) ok = -1;
		if (w.f) fclose(w.f);
		if (pid > 0) {
			if (ok) kill(pid, SIGKILL);
			if (finish(J, pid)) ok = -1;
		}
	}
	pthread_mutex_lock(&mu);
	if (J->cancel || ok || rename(J->part, J->dst)) {
		unlink(J->part);
		J->state = J->cancel ? CANCELLED : FAILED;
	} else J->state = DONE;
	pthread_mutex_unlock(&mu);
	return NULL;
}

/* cancels a running job and waits for its thread; mu held on entry, released on return */
static void stop(job_t *J)
{
	int t = J->has_thread;
	pthread_t th = J->th;
	if (J->state == CONVERTING) J->cancel = 1;
	J->has_thread = 0;
	pthread_mutex_unlock(&mu);
	if (t) pthread_join(th, NULL);
}

API void *VWFileConvertInit(void)
{
	void *h = NULL;
	pthread_mutex_lock(&mu);
	for (int s = 0; s < NSLOT && !h; s++)
		if (!jobs[s].used) {
			unsigned g = jobs[s].gen + 1;
			memset(&jobs[s], 0, sizeof jobs[s]);
			jobs[s].used = 1;
			jobs[s].gen = g;
			h = (void *)((uintptr_t)g << 8 | (s + 1));
		}
	pthread_mutex_unlock(&mu);
	return h;
}

API int32_t VWFileConvert(void *h, const uint16_t *from, const uint16_t *to, int32_t codec,
			  int32_t samp, int32_t bit, int32_t rate, void *hWnd)
{
	char s[PATHMAX], d[PATHMAX];
	job_t *J;
	wav_t w = { 0 };
	if (codec < 0 || codec > 1 || samp < 0 || samp > 4 || bit < 0 || bit > 1 || rate < 0 || rate > 4 ||
	    path8(from, s, sizeof s) || path8(to, d, sizeof d)) return -1;
	pthread_mutex_lock(&mu);
	if (!(J = get(h)) || J->state == CONVERTING) {
		pthread_mutex_unlock(&mu);
		return J ? -2 : -1;
	}
	stop(J);                                 /* joins the finished previous job */
	if (!(w.f = fopen(s, "rb"))) return -3;
	int pcm = !wav_open(&w), ff = have_ffmpeg();
	fclose(w.f);
	char *sl = strrchr(d, '/');
	if (sl) *sl = 0;
	int dir_ok = !access(!sl ? "." : sl == d ? "/" : d, W_OK);
	if (sl) *sl = '/';
	if (!dir_ok) return -4;
	if (!pcm && !ff) return -3;
	if (codec == 1 && !ff) return -5;
	pthread_mutex_lock(&mu);
	int rc = -1;
	if ((J = get(h))) {
		strcpy(J->src, s);
		strcpy(J->dst, d);
		snprintf(J->part, sizeof J->part, "%s.part", d);
		J->codec = codec; J->samp = samp; J->bit = bit; J->rate = rate;
		J->cancel = 0;
		J->state = CONVERTING;
		rc = pthread_create(&J->th, NULL, work, J) ? -1 : 0;
		J->has_thread = !rc;
		if (rc) J->state = FAILED;
	}
	pthread_mutex_unlock(&mu);
	return rc;
}

API int32_t VWFileConvertGetStatus(void *h, int32_t *pStat)
{
	pthread_mutex_lock(&mu);
	job_t *J = get(h);
	if (J && pStat) *pStat = J->state;
	pthread_mutex_unlock(&mu);
	return J && pStat ? 0 : -1;
}

API int32_t VWFileConvertCancel(void *h)
{
	pthread_mutex_lock(&mu);
	job_t *J = get(h);
	if (!J) {
		pthread_mutex_unlock(&mu);
		return -1;
	}
	stop(J);
	return 0;
}

API int32_t VWFileConvertUnInit(void *h)
{
	pthread_mutex_lock(&mu);
	job_t *J = get(h);
	if (!J) {
		pthread_mutex_unlock(&mu);
		return -1;
	}
	stop(J);
	pthread_mutex_lock(&mu);
	J->used = 0;
	pthread_mutex_unlock(&mu);
	return 0;
}
