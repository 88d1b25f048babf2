/*
 * Internal interface that returns a DynamicMetaObject built for a given expression parameter.
 */
using System.Dynamic;
using System.Linq.Expressions;


namespace Syncfusion.TreeView.Engine
{
    internal interface IDynamicMetaObjectProvider
    {
        DynamicMetaObject GetMetaObject(Expression parameter);
    }
}
