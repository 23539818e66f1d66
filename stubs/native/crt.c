/* Stand-in for the Windows and C-runtime pieces that the parts' native halves import
 * (KERNEL32.dll, MSVCR100.dll): pointer encoding and the C runtime's exit.
 * Compiled into each part's native stand-in (libLyncApiNative.so, libIwKernel.so). */
#include <stdint.h>
#include <stdio.h>
#include <time.h>
#include <unistd.h>

static uintptr_t pointer_cookie;

/* a per-process secret, as the system's own encoding keeps one */
__attribute__((constructor)) static void init_pointer_cookie(void)
{
	struct timespec now;
	clock_gettime(CLOCK_REALTIME, &now);
	pointer_cookie = ((uintptr_t)now.tv_nsec * 2654435761u) ^ ((uintptr_t)getpid() << 17) ^ (uintptr_t)&pointer_cookie;
	if (pointer_cookie == 0)
		pointer_cookie = 1;
}

/* rotates the xored pointer so that encoding twice is not the identity */
static void *encode(void *pointer)
{
	uintptr_t value = (uintptr_t)pointer ^ pointer_cookie;
	return (void *)((value << 17) | (value >> (sizeof(value) * 8 - 17)));
}

static void *decode(void *pointer)
{
	uintptr_t value = (uintptr_t)pointer;
	value = (value >> 17) | (value << (sizeof(value) * 8 - 17));
	return (void *)(value ^ pointer_cookie);
}

void *_encode_pointer(void *pointer) { return encode(pointer); }
void *_decode_pointer(void *pointer) { return decode(pointer); }
void *EncodePointer(void *pointer) { return encode(pointer); }
void *DecodePointer(void *pointer) { return decode(pointer); }

/* the C runtime's exit without ending the process: flushes every C stream */
void _cexit(void)
{
	fflush(NULL);
}
