/// <summary>
/// Names four power events with the values 1 through 4.
/// </summary>
public enum PowerModesEX
{
    Resume = 1,
    StatusChange = 2,
    Suspend = 3,
    Unknown = 4
}
