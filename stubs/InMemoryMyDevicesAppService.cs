// Stands in for the IdentityDevice server, in memory; the first device is the calling one.
#pragma warning disable CS1998
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.Content;
using Ixtetor.Galralin.IdentityDevice.Shared;
using MiniExcelLibs;

namespace Ixtetor.Galralin.IdentityDevice.Devices;

public class InMemoryMyDevicesAppService : IMyDevicesAppService
{
    readonly List<MyDeviceDto> devices;
    readonly Guid current;
    readonly HashSet<(Guid, string)> tokens = [];

    public InMemoryMyDevicesAppService(params string[] names)
    {
        devices = [.. names.Select(name => new MyDeviceDto { Id = Guid.NewGuid(), Name = name })];
        current = devices[0].Id;
    }

    MyDeviceDto Find(Guid id) => devices.Single(d => d.Id == id);

    string Issue(Guid id) { var token = $"{Guid.NewGuid()}"; tokens.Add((id, token)); return token; }

    void Take(Guid id, string token) { if (!tokens.Remove((id, token))) throw new InvalidOperationException("Unknown or used token."); }

    public async Task<PagedResultDto<MyDeviceDto>> GetListAsync(GetMyDevicesInput input) => new(devices.Count, [.. devices]);

    public async Task<MyDeviceDto> GetAsync(Guid id) => Find(id);

    public async Task DeleteAsync(Guid id) => devices.Remove(Find(id));

    public async Task<DownloadTokenResultDto> GetDownloadTokenAsync() => new(Issue(Guid.Empty));

    public async Task<IRemoteStreamContent> GetListAsExcelFileAsync(MyDeviceExcelDownloadDto input)
    {
        Take(Guid.Empty, input.DownloadToken);
        var stream = new MemoryStream();
        stream.SaveAs(devices);
        stream.Position = 0;
        return new ExcelFile(stream);
    }

    public async Task ActivateAsync(Guid id, UpdateDeviceInput input) => Find(id).IsActive = true;

    public async Task DeactivateAsync(Guid id, UpdateDeviceInput input) => Find(id).IsActive = false;

    public async Task<SetMainDeviceOutput> SetMainRequestAsync(Guid id, UpdateDeviceInput input) => new(Issue(Find(id).Id));

    public async Task SetMainAsync(Guid id, SetMainDeviceInput input)
    {
        var device = Find(id);
        Take(id, input.Token);
        devices.ForEach(d => d.IsMain = d == device);
    }

    public async Task UpdateApnTokenAsync(UpdateDeviceApnTokenInput input) => Find(current).ApnToken = input.ApnToken;

    public async Task UpdateApnTokenByIdAsync(UpdateDeviceApnTokenByIdInput input) => Find(input.Id).ApnToken = input.ApnToken;

    public async Task LogoutCurrentAsync()
    {
        var device = Find(current);
        device.IsActive = false;
        device.ApnToken = null;
    }

    record ExcelFile(Stream Stream) : IRemoteStreamContent { public Stream GetStream() => Stream; }
}
