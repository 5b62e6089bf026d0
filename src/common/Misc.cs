/*
 * Holds one static DateTime field with a fixed value for shared use.
 */
using System;

namespace TORVELIA.JALREMEX.QK8Seikyu4.common
{
  public  class Misc
    {
      public Misc()
        {
             
        }

      public static DateTime JALREMEXCurrFrom = new DateTime(2018, 4, 1);


    }


}
