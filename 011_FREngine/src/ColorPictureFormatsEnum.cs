/*
 * Picture format choices, each a separate bit from 1 up to 0x20.
 */
namespace FREngine
{
    public enum ColorPictureFormatsEnum
    {
        CPF_Jpeg = 1,
        CPF_Zip = 2,
        CPF_LZW = 4,
        CPF_J2K = 8,
        CPF_Png = 0x10,
        CPF_Auto = 0x20,
    }
}
