/*
 * Declares the asynchronous device operations: paged listing, lookup and deletion by id,
 * activation, choosing a main device, APN token updates and logout. Two pairs are linked by
 * tokens. GetDownloadTokenAsync returns the token that MyDeviceExcelDownloadDto carries into
 * GetListAsExcelFileAsync. SetMainRequestAsync returns the token that SetMainDeviceInput carries
 * into SetMainAsync.
 */
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.Content;
using Ixtetor.Galralin.IdentityDevice.Shared;

namespace Ixtetor.Galralin.IdentityDevice.Devices;

public interface IMyDevicesAppService
{
    Task<PagedResultDto<MyDeviceDto>> GetListAsync(GetMyDevicesInput input);
    Task<MyDeviceDto> GetAsync(Guid id);
    Task DeleteAsync(Guid id);
    Task<IRemoteStreamContent> GetListAsExcelFileAsync(MyDeviceExcelDownloadDto input);
    Task<DownloadTokenResultDto> GetDownloadTokenAsync();
    Task ActivateAsync(Guid id, UpdateDeviceInput input);
    Task<SetMainDeviceOutput> SetMainRequestAsync(Guid id, UpdateDeviceInput input);
    Task SetMainAsync(Guid id, SetMainDeviceInput input);
    Task DeactivateAsync(Guid id, UpdateDeviceInput input);
    /// <summary>
    /// Takes no device id, so the implementation decides which device is updated.
    /// UpdateApnTokenByIdAsync names the device explicitly.
    /// </summary>
    Task UpdateApnTokenAsync(UpdateDeviceApnTokenInput input);
    Task UpdateApnTokenByIdAsync(UpdateDeviceApnTokenByIdInput input);
    Task LogoutCurrentAsync();
}
