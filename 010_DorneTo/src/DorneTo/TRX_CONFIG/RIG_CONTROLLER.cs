namespace DorneTo.TRX_CONFIG
{
    //this for trx control selection 
    public enum RIG_CONTROLLER { NONE, OMNIRIG, HAMLIB }
}
