/*
 * Runs an optional async action at once, then returns a handle whose async disposal runs the
 * paired undo with the same data.
 */
using System;
using System.Threading.Tasks;

namespace HMI.Core.Utils;

public class AsyncTransientAction<T> : IAsyncDisposable
{
    /// <summary>
    /// Holds the undo callback from Start; null makes disposal do nothing.
    /// </summary>
    private readonly Func<T, Task>? _do;
    private readonly T _data;

    private AsyncTransientAction(Func<T, Task>? @do, T data)
    {
        _do = @do;
        _data = data;
    }

    public static async Task<IAsyncDisposable> Start(Func<T, Task>? @do, Func<T, Task>? undo, T data)
    {
        if (@do != null)
            await @do(data);
        return new AsyncTransientAction<T>(undo, data);
    }

    protected virtual async Task DisposeAsyncCore()
    {
        if (_do != null)
            await _do(_data);
    }

    public async ValueTask DisposeAsync()
    {
        await DisposeAsyncCore().ConfigureAwait(false);
    }
}
