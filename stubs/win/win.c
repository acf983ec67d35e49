/*
 * Stand-in for the device's native win.dll (Windows Mobile process helpers), built to libwin.so
 * beside the programs so that Mono finds it for DllImport("win.dll").
 * A program is known by its name: for a Mono program, /proc/PID/cmdline reads
 * "mono-sgen /path/Name.exe ...", so the first argument ending in ".exe" names it.
 */
#include <ctype.h>
#include <dirent.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

static const char *base_name(const char *path)
{
    const char *s = strrchr(path, '/');
    const char *b = strrchr(path, '\\');
    if (b != NULL && (s == NULL || b > s))
        s = b;
    return s ? s + 1 : path;
}

static int ends_with_exe(const char *s)
{
    size_t n = strlen(s);
    return n > 4 && strcasecmp(s + n - 4, ".exe") == 0;
}

/* Whether process pid runs the program name (for example "PelbeVik.exe"). */
static int runs_program(int pid, const char *name)
{
    char path[64];
    char buf[4096];
    size_t len, pos;
    int first = 1;
    FILE *f;

    snprintf(path, sizeof(path), "/proc/%d/cmdline", pid);
    f = fopen(path, "rb");
    if (f == NULL)
        return 0;
    len = fread(buf, 1, sizeof(buf) - 1, f);
    fclose(f);
    buf[len] = '\0';

    for (pos = 0; pos < len; pos += strlen(buf + pos) + 1, first = 0)
    {
        const char *arg = buf + pos;
        if (first)
        {
            /* Only the Mono runtime, or the program itself, runs a program; a wrapper such as a
               shell script that names the program in its arguments does not. */
            if (ends_with_exe(arg))
                return strcasecmp(base_name(arg), name) == 0;
            if (strncmp(base_name(arg), "mono", 4) != 0)
                return 0;
        }
        else if (ends_with_exe(arg))
            return strcasecmp(base_name(arg), name) == 0;
    }
    return 0;
}

/* Calls found(pid) for every process other than this one that runs name; returns their count. */
static int for_each_process(const char *name, void (*found)(int))
{
    DIR *d = opendir("/proc");
    struct dirent *e;
    int self = (int)getpid();
    int count = 0;

    if (d == NULL || name == NULL)
    {
        if (d != NULL)
            closedir(d);
        return 0;
    }
    while ((e = readdir(d)) != NULL)
    {
        int pid;
        if (!isdigit((unsigned char)e->d_name[0]))
            continue;
        pid = atoi(e->d_name);
        if (pid != self && runs_program(pid, name))
        {
            count++;
            if (found != NULL)
                found(pid);
        }
    }
    closedir(d);
    return count;
}

static void kill_pid(int pid)
{
    kill(pid, SIGKILL);
}

/* 1 when another process of this program already runs. */
int AMIRunning(const char *name)
{
    return for_each_process(name, NULL) > 0 ? 1 : 0;
}

/* 1 when a process of the program runs. */
int IsProcRunning(const char *name)
{
    return for_each_process(name, NULL) > 0 ? 1 : 0;
}

void KillProcess(const char *name)
{
    for_each_process(name, kill_pid);
}

/* The device screens this stand-in acts for are never large. */
int IsLargeScreen(void)
{
    return 0;
}
