using HMI.Core.DeviceAccess;

namespace HMI.Core.Utils;

/// <summary>
/// 	Результат выполнения операции
/// </summary>
/// <typeparam name="T">The advence status type.</typeparam>
public class OperationResult<T> : OperationResult
{
    /// <summary>
    /// This value is stored as passed; null is allowed and is not looked at by equality.
    /// </summary>
    private T _extendedStatus;

    /// <summary>
    /// 	Полный статус операции. Обычно расширенный набор информации о результате операции.
    /// </summary>
    public T ExtendedStatus
    {
        get
        {
            return _extendedStatus;
        }
        set
        {
            _extendedStatus = value;
        }
    }

    /// <summary>
    /// 	Initializes a new instance of the <see cref="HMI.Core.Utils.OperationResult"/> class.
    /// </summary>
    /// <param name="requestStatus">The request status.</param>
    /// <param name="extendedStatus">The extended status.</param>
    public OperationResult(RequestStatus requestStatus, T extendedStatus)
        : base(requestStatus)
    {
        // Status and RequestStatus are already set by the base constructor before the extended
        // status is assigned.
        ExtendedStatus = extendedStatus;
    }
}
