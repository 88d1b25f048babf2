using System;

namespace Syncfusion.XForms.TreeView
{
   /// <summary>
   /// Implementers must also provide Dispose, because this interface inherits IDisposable.
   /// </summary>
   public interface ITreeItemView :IDisposable
   {
      
       /// <summary>
       /// Calculates the height of the given tree item which is used internally 
       /// by the SolnoDor.
       /// </summary>
       /// <returns>measured height of the view.</returns>
        double CalculateHeight();

     }
}
