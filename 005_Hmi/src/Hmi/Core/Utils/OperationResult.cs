using HMI.Core.DeviceAccess;
using TextResources;

namespace HMI.Core.Utils;

/// <summary>
/// 	Результат выполнения операции
/// </summary>
public class OperationResult : System.IEquatable<OperationResult>
{
    /// <summary>
    /// 	Текстовое обозначение результата
    /// </summary>
    private ITextResource _statusText;

    private OperationStatus _status;

    private RequestStatus _requestStatus;

    /// <summary>
    /// 	Initializes a new instance of the <see cref="HMI.Core.Utils.OperationResult" /> class.
    /// </summary>
    public OperationResult(RequestStatus requestStatus)
    {
        RequestStatus = requestStatus;
        // Canceled and Aborted both map to OperationStatus.Canceled; any other request status
        // leaves Status at its default value.
        switch (requestStatus)
        {
            default:
                return;
            case RequestStatus.Success:
                Status = OperationStatus.Success;
                return;
            case RequestStatus.Failure:
                Status = OperationStatus.Failure;
                return;
            case RequestStatus.Canceled:
            case RequestStatus.Aborted:
                Status = OperationStatus.Canceled;
                return;
        }
    }

    /// <summary>
    /// 	Текстовое обозначение результата
    /// </summary>
    public ITextResource StatusText
    {
        get
        {
            return _statusText;
        }
        set
        {
            _statusText = value;
        }
    }

    /// <summary>
    /// 	Статус результата. 
    /// </summary>
    public OperationStatus Status
    {
        get
        {
            return _status;
        }
        set
        {
            _status = value;
        }
    }

    /// <summary>
    /// 	Gets or sets the status of the operation request.
    /// </summary>
    public RequestStatus RequestStatus
    {
        get
        {
            return _requestStatus;
        }
        set
        {
            _requestStatus = value;
        }
    }

    /// <summary>
    /// 	Создает результат операции с указанным сообщением
    /// </summary>
    public static OperationResult Failure(ITextResource text = null)
    {
        // StatusText is set after construction, so it stays null when no text is passed.
        return new OperationResult(RequestStatus.Failure)
        {
            StatusText = text
        };
    }

    /// <summary>
    /// 	Создает результат успешного выполнения операции
    /// </summary>
    public static OperationResult Success()
    {
        return new OperationResult(RequestStatus.Success);
    }

    /// <summary>
    /// 	Создает результат выполнения операции
    /// </summary>
    public static OperationResult Canceled()
    {
        return new OperationResult(RequestStatus.Canceled);
    }

    /// <summary>
    /// 	Создает результат операции с указанным сообщением
    /// </summary>
    public static OperationResult<T> Failure<T>(T extendedStatus)
    {
        // These generic helpers carry extra status data and return the derived type, which keeps
        // the same Status mapping as the base class.
        return new OperationResult<T>(RequestStatus.Failure, extendedStatus);
    }

    /// <summary>
    /// 	Создает результат успешного выполнения операции с описанием полного статуса
    /// </summary>
    public static OperationResult<T> Success<T>(T extendedStatus)
    {
        return new OperationResult<T>(RequestStatus.Success, extendedStatus);
    }

    /// <summary>
    /// 	Создает результат выполнения операции с описанием полного статуса
    /// </summary>
    public static OperationResult<T> Canceled<T>(T extendedStatus)
    {
        return new OperationResult<T>(RequestStatus.Canceled, extendedStatus);
    }

    /// <summary>
    /// Equality compares only Status, so two failures with different StatusText or RequestStatus
    /// are equal.
    /// </summary>
    public bool Equals(OperationResult other)
    {
        // ReSharper disable once MergeConditionalExpression
        return other != null && Status == other.Status;
    }

    /// <summary>
    /// The hash code comes from the object reference, so results that Equals reports equal may
    /// still hash differently; as dictionary keys they act by reference.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public override bool Equals(object obj)
    {
        // Using == here first checks for the same reference, then compares by Status.
        return this == obj || obj is OperationResult && Equals((OperationResult)obj);
    }

    public static bool operator ==(OperationResult FirstOperationResult, OperationResult SecondOperationResult)
    {
        // The object casts compare references, so this operator does not call itself; two nulls
        // are equal and null never equals a non-null result.
        return (object)FirstOperationResult == (object)SecondOperationResult || ((object)FirstOperationResult != null && (object)SecondOperationResult != null && FirstOperationResult.Equals(SecondOperationResult));
    }

    public static bool operator !=(OperationResult FirstOperationResult, OperationResult SecondOperationResult)
    {
        return !((FirstOperationResult == SecondOperationResult) || ((object)FirstOperationResult != null && (object)SecondOperationResult != null && FirstOperationResult.Equals(SecondOperationResult)));
    }

    /// <summary>
    /// True for both Failure and Canceled, so an Aborted request also counts here.
    /// </summary>
    public bool IsFailedOrCanceled
    {
        get
        {
            if (Status != OperationStatus.Failure)
	        {
		        return Status == OperationStatus.Canceled;
	        }

	        return true;
        }
    }

    public bool IsFailed
    {
        get
        {
            return Status == OperationStatus.Failure;
        }
    }

    public bool IsSuccess
    {
        get
        {
            return Status == OperationStatus.Success;
        }
    }

    public bool IsCancelled
    {
        get
        {
            return Status == OperationStatus.Canceled;
        }
    }
}
