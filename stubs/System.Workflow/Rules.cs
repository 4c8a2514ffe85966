// Stand-in for the WF 3 runtime, which Mono lacks: a declarative rule condition read from the
// workflow type's .rules resource.
using System.Linq;
using System.Workflow.ComponentModel;
using System.Xml.Linq;

namespace System.Workflow.Activities.Rules
{
    public class RuleConditionReference : ActivityCondition
    {
        private static readonly XNamespace Workflow = "http://schemas.microsoft.com/winfx/2006/xaml/workflow";

        public string ConditionName { get; set; }

        // Evaluates the condition on the workflow, from the resource "<its type's full name>.rules".
        internal override bool Evaluate(Activity activity)
        {
            object workflow = activity.Root;
            Type type = workflow.GetType();
            XElement rules;
            using (var stream = type.Assembly.GetManifestResourceStream(type.FullName + ".rules"))
                rules = XElement.Load(stream);
            XElement condition = rules.Descendants(Workflow + "RuleExpressionCondition")
                .First(c => (string)c.Attribute("Name") == ConditionName);
            return (bool)Eval(Property(condition, "Expression"), workflow);
        }

        // Only the CodeDom forms that the project's rules use.
        private static object Eval(XElement expression, object workflow)
        {
            switch (expression.Name.LocalName)
            {
                case "CodeThisReferenceExpression":
                    return workflow;
                case "CodePrimitiveExpression":
                    XElement value = Property(expression, "Value");
                    return Convert.ChangeType(value.Value, Type.GetType("System." + value.Name.LocalName));
                case "CodePropertyReferenceExpression":
                    object target = Eval(Property(expression, "TargetObject"), workflow);
                    return target.GetType().GetProperty((string)expression.Attribute("PropertyName")).GetValue(target, null);
                case "CodeBinaryOperatorExpression":
                    if ((string)expression.Attribute("Operator") == "ValueEquality")
                        return Equals(Eval(Property(expression, "Left"), workflow), Eval(Property(expression, "Right"), workflow));
                    break;
            }
            throw new NotSupportedException(expression.ToString());
        }

        // The element held by the property element "<Owner>.<name>" of the given element.
        private static XElement Property(XElement owner, string name)
        {
            return owner.Elements().First(e => e.Name.LocalName == owner.Name.LocalName + "." + name).Elements().First();
        }
    }
}
