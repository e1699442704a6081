namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// Subject with the recipient role.
    /// </summary>
    public class Recipient : Subject
    {
        public Recipient(string id)
            : base(SubjectType.Recipient, id)
        {
        }
    }
}
