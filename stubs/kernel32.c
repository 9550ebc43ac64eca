/* Stand-in for Windows' kernel32.dll under Mono on Linux: GetVolumeInformation only.
   Drive C: is the file system holding the folder $DRIVE_C (/ when unset). */
#include <stdint.h>
#include <stdlib.h>
#include <strings.h>
#include <sys/statvfs.h>

int64_t GetVolumeInformation(const char *PathName, char *VolumeNameBuffer, uint32_t VolumeNameSize,
    uint32_t *VolumeSerialNumber, uint32_t *MaximumComponentLength, uint32_t *FileSystemFlags,
    char *FileSystemNameBuffer, uint32_t FileSystemNameSize)
{
    struct statvfs volume;
    const char *folder = getenv("DRIVE_C");
    if (strcasecmp(PathName, "c:\\") != 0 || statvfs(folder ? folder : "/", &volume) != 0)
        return 0;
    *VolumeSerialNumber = (uint32_t)volume.f_fsid;
    *MaximumComponentLength = (uint32_t)volume.f_namemax;
    return 1;
}
