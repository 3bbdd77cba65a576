/// <summary>
/// Int-backed jitter states and stop results; exception maps to -1.
/// </summary>
public enum JitterState : int
{
    NotCounted = 0,
    Stable = 1,
    Unstable = 2,
}

public enum stopValues : int
{
    exception = -1,
    notRunning = 0,
    stopped = 1,
}
