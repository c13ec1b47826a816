// The list type ProductLookupDescriptors builds its columns and fields with: a
// read-only list of the items given.
using System.Collections.ObjectModel;

namespace Galtaro.Shell.Presentation.Maintenance.Lookups;

public sealed class AreaOf<T>(params T[] items) : ReadOnlyCollection<T>(items);
