/*
 * Stand-in for TvOut.dll, the driver of the scale's TV-out hardware (the customer's second display).
 * It is a device, not part of the product: built as libTvOut.so, which Mono loads for [DllImport("TvOut.dll")]
 * when it lies beside the program. It exports the seven functions TVout declares and keeps their state:
 * images are accepted only while the TV-out is initialised, a movie only when its file exists.
 */
#include <stdio.h>
#include <unistd.h>

static int initialised = 0;
static int playing = 0;

unsigned int InitTvOut(void *hwnd)
{
    initialised = 1;
    return 0;
}

int DrawImage(void *hbm, int x, int y, int width, int height, int sx, int sy, unsigned int mode)
{
    return initialised && hbm != NULL && width > 0 && height > 0;
}

void SetVideoWindow(int x, int y, int width, int height)
{
}

void DeInit(void)
{
    initialised = 0;
    playing = 0;
}

unsigned int PlayMovieInWindow(const char *fn)
{
    if (!initialised || fn == NULL || access(fn, R_OK) != 0)
    {
        return 1;
    }
    playing = 1;
    return 0;
}

void RunPlayMovie(void)
{
    playing = initialised;
}

void PausePlayMovie(void)
{
    playing = 0;
}
