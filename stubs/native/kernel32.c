/* Stand-in for kernel32.dll's GetShortPathName: no 8.3 names exist here, so an existing path
   comes back unchanged; a path that doesn't exist gives 0. Mono passes strings as UTF-8. */
#include <string.h>
#include <sys/stat.h>

unsigned int GetShortPathName(const char *longPath, char *shortPath, unsigned int length)
{
	struct stat st;
	size_t n = strlen(longPath);
	if (stat(longPath, &st) != 0)
		return 0;
	if (n + 1 > length)
		return (unsigned int)(n + 1);
	memcpy(shortPath, longPath, n + 1);
	return (unsigned int)n;
}
