/*
 * Stand-in for the parts of Windows' kernel32 that KeyFu calls, so that it runs under Mono on
 * Linux: Mono loads this as libkernel32.so for DllImport("kernel32"). It is not Windows:
 * LoadLibraryA opens lib<name>.so from the library path. libuser32.so sets its errors through
 * SetLastError here, so GetLastError sees them too.
 */
#include <ctype.h>
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>

#define ERROR_MOD_NOT_FOUND 126

static __thread unsigned int lastError = 0;

void SetLastError(unsigned int dwErrCode)
{
	lastError = dwErrCode;
}

unsigned int GetLastError(void)
{
	return lastError;
}

/* "User32" and "user32.dll" both open libuser32.so. */
void *LoadLibraryA(const char *lpLibFileName)
{
	char name[256];
	char file[300];
	size_t len = 0;
	void *module = NULL;

	for (; lpLibFileName[len] != '\0' && len < sizeof(name) - 1; len++)
		name[len] = (char)tolower((unsigned char)lpLibFileName[len]);
	name[len] = '\0';
	if (len > 4 && strcmp(name + len - 4, ".dll") == 0)
		name[len - 4] = '\0';

	snprintf(file, sizeof(file), "lib%s.so", name);
	module = dlopen(file, RTLD_NOW);
	if (module == NULL)
		SetLastError(ERROR_MOD_NOT_FOUND);
	return module;
}

int FreeLibrary(void *hLibModule)
{
	return dlclose(hLibModule) == 0;
}
