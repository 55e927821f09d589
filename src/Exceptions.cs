/*
 * Exception types rooted in Fib4Exception: SparteNotFoundException can build its message from a
 * Sparte and a VertragsId, and ApiException carries an ErrorResponse with error type, message and
 * stack trace.
 */
namespace Alnolin.Fib4.Shared;

public class Fib4Exception : Exception
{
    public Fib4Exception(string message) : base(message)
    { }
}

public class SparteNotFoundException : Fib4Exception
{
    public SparteNotFoundException(string msg) : base(msg)
    { }

    public SparteNotFoundException(string Sparte, decimal VID) :
                                   base($"Spartendaten der Sparte {Sparte} zu VertragsId {VID} wurden nicht gefunden.")
    { }
}

public class ApiException : Fib4Exception
{
    public ErrorResponse errorResponse;

    public ApiException(string message, ErrorResponse errorResponse) : base(message)
        => this.errorResponse = errorResponse;
}

public record ErrorResponse(string ErrorType, string Message, string StackTrace);
