/* Stand-in for Windows' kernel32!GetDriveType, which Util.findIPodDrive calls through
   [DllImport("kernel32")]. Mono loads it as libkernel32.so from the program's folder and
   passes the root path as a UTF-8 string. Returns 1 (no root directory) for a root that does
   not exist, 2 (removable) for one under /media or /run/media, 3 (fixed) otherwise. */
#include <string.h>
#include <sys/stat.h>

unsigned int GetDriveType(const char *root)
{
	struct stat st;
	if (root == NULL || stat(root, &st) != 0 || !S_ISDIR(st.st_mode))
		return 1;
	if (strncmp(root, "/media/", 7) == 0 || strncmp(root, "/run/media/", 11) == 0)
		return 2;
	return 3;
}
