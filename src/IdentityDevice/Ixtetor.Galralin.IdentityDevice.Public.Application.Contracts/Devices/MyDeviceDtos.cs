/*
 * Defines the device view returned by the device service and the records passed to and from it.
 * GetMyDevicesInput and UpdateDeviceInput carry no values. The others wrap a single token, or an
 * id together with an APN token.
 */
namespace Ixtetor.Galralin.IdentityDevice.Devices;

public class MyDeviceDto
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public bool IsActive { get; set; }
    public bool IsMain { get; set; }
    public string ApnToken { get; set; }
}

public record GetMyDevicesInput();
public record UpdateDeviceInput();
public record MyDeviceExcelDownloadDto(string DownloadToken);
public record SetMainDeviceOutput(string Token);
public record SetMainDeviceInput(string Token);
public record UpdateDeviceApnTokenInput(string ApnToken);
public record UpdateDeviceApnTokenByIdInput(Guid Id, string ApnToken);
