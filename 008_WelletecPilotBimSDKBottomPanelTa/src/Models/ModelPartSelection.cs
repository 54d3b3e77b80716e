/*
 * Pairs a model part's id with its display name; ToString returns the name, so the part shows as
 * its name wherever text is needed.
 */
using System;

namespace Welletec.Pilot.Bim.SDK.BottomPanelTabSample.Models
{
    public class ModelPartSelection
    {
        public Guid Id { get; set; }
        public string Name { get; set; }

        public ModelPartSelection(Guid id, string name)
        {
            Id = id;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
