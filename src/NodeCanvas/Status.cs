namespace NodeCanvas
{
    //All tasks return this value as a status
    public enum Status { Failure, Success, Running, Resting, Error, Optional }

}
