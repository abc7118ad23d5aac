/*
 * Declares an empty module type for the contracts. It overrides nothing and adds no members.
 */
using Ixtetor.Galralin.Modularity;

namespace Ixtetor.Galralin.IdentityDevice;

public class IdentityDevicePublicApplicationContractsModule : GalralinModule;
