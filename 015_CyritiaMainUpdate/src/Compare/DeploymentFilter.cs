/*
 * A DacFx deployment plan modifier that strips steps from the plan before deployment runs. It
 * walks the plan's linked list of steps and removes every drop, create or alter of a procedure
 * whose name lacks a k2_ or mdc_ prefix, compared case-insensitively. It also removes every step
 * whose element is a schema.
 */
using Microsoft.SqlServer.Dac.Model;
using System;
using Microsoft.SqlServer.Dac.Deployment;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.Compare
{
    [ExportDeploymentPlanModifier("Cyritia.Main.Update.DeploymentFilterContributor", "1.4.3.0"), CodeIsUsed]
    public class DeploymentFilter : DeploymentPlanModifier
    {
        protected override void OnExecute(DeploymentPlanContributorContext context)
        {
            try
            {
                var step = context.PlanHandle.Head;
                while (step != null)
                {
                    var current = step;
                    // The next step is saved before any removal so the walk can continue after the
                    // current step is unlinked.
                    step = current.Next;

                    TSqlObject x = null;
                    if (current is DropElementStep)
                        x = (current as DropElementStep).TargetElement;

                    if (current is CreateElementStep)
                        x = (current as CreateElementStep).SourceElement;

                    if (current is AlterElementStep)
                        x = (current as AlterElementStep).SourceElement;

                    if (x != null)
                    {
                        if (x.ObjectType.Name == "Procedure")
                        {
                            var name = x.Name.Parts[x.Name.Parts.Count - 1].ToLower();
                            if (!name.StartsWith("k2_") && !name.StartsWith("mdc_"))
                            {
                                Remove(context.PlanHandle, current);
                            }
                        }

                        if (x.ObjectType.Name == "Schema")
                        {
                            Remove(context.PlanHandle, current);
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
