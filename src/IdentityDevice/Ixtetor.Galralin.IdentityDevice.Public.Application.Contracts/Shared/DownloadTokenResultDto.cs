/*
 * Wraps the token returned by GetDownloadTokenAsync, which is passed on as
 * MyDeviceExcelDownloadDto.DownloadToken.
 */
namespace Ixtetor.Galralin.IdentityDevice.Shared;

public record DownloadTokenResultDto(string Token);
