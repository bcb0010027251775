namespace Domain
{
    /// <summary>
    /// Base of the models whose properties are set through SetProperty.
    /// </summary>
    public class BaseModel
    {
        protected void SetProperty<T>(ref T storage, T value)
        {
            storage = value;
        }
    }
}
