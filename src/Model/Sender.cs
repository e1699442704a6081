namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// Subject with the sender role.
    /// </summary>
    public class Sender : Subject
    {
        public Sender(string id)
            : base(SubjectType.Sender, id)
        {
        }
    }
}
