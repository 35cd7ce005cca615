/*
 * Kinds of document element, implicitly numbered 0 through 3 in order.
 */
using System.Runtime.Versioning;
namespace FREngine
{
   public enum DocumentElementTypeEnum : int
   {
      DET_Paragraph,
      DET_Table,
      DET_Picture,
      DET_Barcode
   }
}
