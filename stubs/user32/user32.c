/*
 * Stand-in for the two Windows user32 functions the update utility calls (012 UpdaterForm),
 * built as libuser32.so and mapped by CALDANIX.UpdateUtility.exe.config's dllmap under Mono.
 * RegisterWindowMessage gives every process the same message id for the same name (0xC000-0xFFFF,
 * as on Windows); there are no Windows top-level windows here, so a broadcast PostMessage reaches
 * none and succeeds.
 */
unsigned int RegisterWindowMessage(const char *name)
{
    unsigned int hash = 5381;
    while (*name)
        hash = hash * 33 + (unsigned char)*name++;
    return 0xC000u + hash % 0x4000u;
}

int PostMessage(void *hwnd, unsigned int msg, int wParam, int lParam)
{
    return 1;
}
