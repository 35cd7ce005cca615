/*
 * Languages for messages, each with a fixed numeric code. The codes mix decimal and hexadecimal
 * notation, leave gaps, and are not listed in numeric order.
 */
namespace FREngine
{
    public enum MessagesLanguageEnum
    {
        ML_Bulgarian = 0x17,
        ML_ChinesePRC = 0x40,
        ML_ChineseTaiwan = 0x41,
        ML_Czech = 0x10,
        ML_Danish = 8,
        ML_DutchStandard = 7,
        ML_English = 0,
        ML_Estonian = 20,
        ML_French = 3,
        ML_German = 2,
        ML_Greek = 0x16,
        ML_Hungarian = 0x11,
        ML_Italian = 6,
        ML_Japanese = 0x1a,
        ML_Korean = 0x3f,
        ML_Polish = 15,
        ML_PortugueseBrazilian = 0x1b,
        ML_Russian = 1,
        ML_Slovak = 14,
        ML_Spanish = 5,
        ML_Swedish = 9,
        ML_Turkish = 0x18,
        ML_Ukrainian = 4
    }
}
