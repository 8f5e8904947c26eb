/*
 * Stand-in for the printer host and devices, for running the demo under Mono on Linux. It is not
 * the Windows spooler nor a printer: it only keeps the bytes the program sends, one file a link,
 * in the folder that the STANDIN_OUT setting names (default "out").
 *
 * - USB: the winspool.drv calls that NativeMethods declares. Each RAW document is appended to
 *   usb.bin. Mono finds this library as libwinspool.drv.so.
 * - Parallel: kernel32.dll's CreateFile, as OpenLPTPort calls it. The port name ("LPT1:") opens
 *   the file LPT1.bin for appending, through Mono's own file layer so that FileStream takes the
 *   handle. Mono maps kernel32.dll to itself, so this library must be in LD_PRELOAD.
 * - Serial: a pty made by socat; Mono's SerialPort sets the modem lines with ioctl requests that a
 *   pty refuses, so those requests are answered here as done (LD_PRELOAD).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <unistd.h>
#include <mono/metadata/appdomain.h>
#include <mono/metadata/class.h>
#include <mono/metadata/object.h>

typedef int BOOL;

/* Weak, so that the library also loads into processes that are not Mono. */
#pragma weak mono_class_from_name
#pragma weak mono_get_corlib
#pragma weak mono_class_get_method_from_name
#pragma weak mono_string_chars
#pragma weak mono_string_new
#pragma weak mono_domain_get
#pragma weak mono_runtime_invoke
#pragma weak mono_object_unbox

static void out_path(char *path, size_t size, const char *name)
{
    const char *dir = getenv("STANDIN_OUT");
    snprintf(path, size, "%s/%s", dir && *dir ? dir : "out", name);
}

/* ---- winspool.drv ---- */

static FILE *usb_document;

BOOL OpenPrinterW(const void *name, void **printer, void *defaults)
{
    *printer = (void *)1;
    return 1;
}

BOOL StartDocPrinterW(void *printer, uint32_t level, void *doc_info)
{
    char path[4096];
    out_path(path, sizeof path, "usb.bin");
    usb_document = fopen(path, "ab");
    return usb_document != NULL;
}

BOOL StartPagePrinter(void *printer) { return usb_document != NULL; }

BOOL WritePrinter(void *printer, const void *bytes, uint32_t count, uint32_t *written)
{
    *written = usb_document ? (uint32_t)fwrite(bytes, 1, count, usb_document) : 0;
    return *written == count;
}

BOOL EndPagePrinter(void *printer) { return 1; }

BOOL EndDocPrinter(void *printer)
{
    BOOL ok = usb_document != NULL && fclose(usb_document) == 0;
    usb_document = NULL;
    return ok;
}

BOOL ClosePrinter(void *printer) { return 1; }

/* ---- kernel32.dll CreateFile ---- */

void *CreateFile(const char *name, uint32_t access, uint32_t share, void *security,
                 uint32_t disposition, uint32_t flags, void *template_file)
{
    char file[1024], path[4096];
    snprintf(file, sizeof file, "%.*s.bin", (int)strcspn(name, ":"), name);
    out_path(path, sizeof path, file);

    /* System.IO.MonoIO.Open(char*, FileMode, FileAccess, FileShare, FileOptions, out MonoIOError) */
    MonoClass *monoio = mono_class_from_name(mono_get_corlib(), "System.IO", "MonoIO");
    MonoMethod *open = mono_class_get_method_from_name(monoio, "Open", 6);
    mono_unichar2 *chars = mono_string_chars(mono_string_new(mono_domain_get(), path));
    int mode = 4 /* OpenOrCreate */, file_access = 2 /* Write */, file_share = 1 /* Read */;
    int options = 0, error = 0;
    /* A pointer parameter is passed as the pointer itself, the others by address. */
    void *args[] = { chars, &mode, &file_access, &file_share, &options, &error };
    MonoObject *handle = mono_runtime_invoke(open, NULL, args, NULL);
    intptr_t h = *(intptr_t *)mono_object_unbox(handle);
    if (h != -1)
        lseek((int)h, 0, SEEK_END);
    return (void *)h;
}

/* ---- ioctl on a pty ---- */

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    struct stat st;
    if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
        && fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143) {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    return real_ioctl(fd, request, arg);
}
