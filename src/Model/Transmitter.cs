namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// Subject with the transmitter role.
    /// </summary>
    public class Transmitter : Subject
    {
        public Transmitter(string id)
            : base(SubjectType.Transmitter, id)
        {
        }
    }
}
