/*
 * Enumerates three run modes, with None as the default zero value.
 */
namespace Quanotra.TouchScale.Tvout
{
    public enum TvoutRunType
    {
        None,
        PlayAdvertisement,
        ShowScaleInfo
    }

}
