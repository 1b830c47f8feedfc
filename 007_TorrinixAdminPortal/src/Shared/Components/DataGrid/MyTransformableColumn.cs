/*
 * Lets a column take a transform typed on its column value and hands it to the base column in
 * untyped form.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using System.Linq.Expressions;

namespace Torrinix.AdminPortal.Shared.Components.DataGrid;

public class MyTransformableColumn<T, TCol> : MyColumn<T>
{
    private Func<TCol, string> _transform;

    [Parameter]
    public Func<TCol, string> Transform
    {
        get
        {
            return _transform;
        }

        set
        {
            _transform = value;
            // Base callers go through this wrapper, which casts each value to TCol on every call
            // before invoking the typed delegate.
            base.Transform = v => value((TCol)v);
        }
    }
};
