/*
 * Transfer protocol choice, with Ftp as 0 and Sftp as 1.
 */
namespace aQ.Domain.Models.Management;

public enum FtpType
{
    Ftp,
    Sftp
}
