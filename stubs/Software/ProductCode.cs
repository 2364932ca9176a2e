// Stand-in for the licence-key class that the activation dialog calls. It decodes no key and
// refuses every key: productkey gives no licence type, and getSoftwareName names no product.
namespace Software
{
    public class ProductCode
    {
        public string productkey(string key)
        {
            return "";
        }

        public string getSoftwareName(int code)
        {
            return "";
        }
    }
}
