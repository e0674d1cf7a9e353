/*
 * Re-exposes the base jNullableBox under the Telerik support namespace without adding any
 * behaviour.
 */
using System.Windows.Controls;
using solbeBex.Client.Utility;
using Telerik.Windows.Controls;
using System.Windows;

namespace solbeBex.Client.Presentation.TelerikSupport.Controls
{
    public class jNullableBox : Client.Presentation.Controls.jNullableBox
   {
       public jNullableBox()
       {
           
       }
   }
}
