/*
 * Groups a string id and a string value into one small value-type record.
 */
namespace Garveza.packetLib
{
    public struct FieldItem
    {
        public string id;
        public string value;
    }
}
