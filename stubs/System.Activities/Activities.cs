// Stand-in for Workflow Foundation 4 (System.Activities), which Mono does not have: only what the
// plugin's activities use, and WorkflowInvoker.Invoke, by which a host runs one.
using System.Linq;

namespace System.Activities
{
    public abstract class Activity
    {
        public string DisplayName { get; set; }
    }

    public abstract class Activity<TResult> : Activity
    {
        internal abstract TResult Run();
    }

    public abstract class CodeActivity<TResult> : Activity<TResult>
    {
        protected abstract TResult Execute(CodeActivityContext context);

        internal override TResult Run() => Execute(new CodeActivityContext());
    }

    public sealed class CodeActivityContext
    {
        internal CodeActivityContext() { }
    }

    public sealed class InArgument<T>
    {
        private readonly T _value;

        public InArgument(T value) { _value = value; }

        public static implicit operator InArgument<T>(T value) => new InArgument<T>(value);

        public T Get(CodeActivityContext context) => _value;
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RequiredArgumentAttribute : Attribute { }

    public static class WorkflowInvoker
    {
        /// <summary>Runs the activity and returns its result; as in WF, a required argument left unset stops it before it runs.</summary>
        public static TResult Invoke<TResult>(Activity<TResult> workflow)
        {
            var missing = workflow.GetType().GetProperties()
                .FirstOrDefault(p => p.IsDefined(typeof(RequiredArgumentAttribute), true) && p.GetValue(workflow) == null);
            if (missing != null)
                throw new ArgumentException($"Value for a required activity argument '{missing.Name}' was not supplied.");
            return workflow.Run();
        }
    }
}
