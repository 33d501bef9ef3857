/*
 * Bundles a bandwidth value with its unit name and a long unit value, all set by one constructor.
 */
namespace Solrevex.Util
{
    public struct BandwidthScaleInfo
    {
        public float value;
        public string unitName;
        public long unit;
        public BandwidthScaleInfo(float value, string unitName, long unit)
        {
            this.value = value;
            this.unitName = unitName;
            this.unit = unit;
        }
    }
}
