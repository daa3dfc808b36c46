namespace aQ.Domain.Models.Management;
public class ExportIt1000Configuration
{
    /// <summary>
    /// Port 21 is paired with FtpType.Ftp by default; set both together when changing either.
    /// </summary>
    public ExportIt1000Configuration()
    {
        Type = FtpType.Ftp;
        Port = 21;
        // Root folder is the default upload location.
        Location = "/";
    }
    public FtpType Type { get; set; }
    public string Host { get; set; }
    public string User { get; set; }
    public string Password { get; set; }
    public int Port { get; set; }
    public string Location { get; set; }
}
