/*
 * An abstract base for subjects. Its id and SubjectType are fixed by an internal constructor, so
 * only types in this assembly can derive from it, while EMail stays writable.
 */
namespace ZALVINIA.Hub.Model
{
    public abstract class Subject
    {
        public string Id { get; private set; }
        public string EMail { get; set; }

        internal Subject(SubjectType subjectType, string id)
        {
            SubjectType = subjectType;
            Id = id;
        }

        internal SubjectType SubjectType { get; private set; }
    }
}
