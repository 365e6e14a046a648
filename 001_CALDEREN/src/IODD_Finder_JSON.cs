using System.Collections.Generic;

namespace CALDEREN
{
    /// <summary>
    /// Answer of the IODD finder's driver search (api/drivers): one entry per product variant.
    /// </summary>
    public class IODD_Finder_JSON
    {
        public List<Content> content = new List<Content>();

        public class Content
        {
            public string productId;
            public uint ioddId;
            public uint productVariantId;
        }
    }

    /// <summary>
    /// Answer of the IODD finder for one product variant (api/productvariants/id).
    /// </summary>
    public class IODD_ProductVariant
    {
        public Iodd iodd;

        public class Iodd
        {
            public string driverName;
        }
    }
}
