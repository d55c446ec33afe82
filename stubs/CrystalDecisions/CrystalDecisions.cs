// A stand-in for the Crystal Reports .NET runtime, which is Windows-only and served by no registry:
// only the members that src/PrintBill.cs and the example call. A report reads its sections and
// parameter fields from the embedded resource that ResourceName names, a plain-text file of lines
// "section <name>" and "parameter <name>", and renders or prints nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace CrystalDecisions.Shared {
    public interface IParameterField {
        string Name { get; }
        ParameterValues CurrentValues { get; }
    }

    public class ParameterValue {
    }

    public class ParameterDiscreteValue : ParameterValue {
        public object Value { get; set; }
    }

    public class ParameterValues : List<ParameterValue> {
    }

    /// <summary>
    /// Empty in this stub, unlike Crystal Reports, where ExportOptions carries the export format
    /// and destination settings.
    /// </summary>
    public class ExportOptions {
    }
}

namespace CrystalDecisions.CrystalReports.Engine {
    using CrystalDecisions.Shared;

    public class Section {
        public string Name { get; set; }
    }

    public class ParameterFieldDefinition : IParameterField {
        public string Name { get; set; }
        public ParameterValues CurrentValues { get; } = new ParameterValues();
    }

    public class ReportDefinition {
        public List<Section> Sections { get; } = new List<Section>();
    }

    public class DataDefinition {
        public List<ParameterFieldDefinition> ParameterFields { get; } = new List<ParameterFieldDefinition>();
    }

    public class ReportDocument : Component {
        private ReportDefinition reportDefinition;
        private DataDefinition dataDefinition;

        public virtual string ResourceName { get; set; }

        public ReportDefinition ReportDefinition {
            get {
                Load();
                return reportDefinition;
            }
        }

        public DataDefinition DataDefinition {
            get {
                Load();
                return dataDefinition;
            }
        }

        public void SetParameterValue(string name, object val) {
            ParameterFieldDefinition field = DataDefinition.ParameterFields.Find(f => f.Name == name)
                ?? throw new ArgumentException("The report has no parameter field " + name, nameof(name));
            field.CurrentValues.Clear();
            field.CurrentValues.Add(new ParameterDiscreteValue { Value = val });
        }

        /// <summary>
        /// Runs once, on the first read of ReportDefinition or DataDefinition, and keeps the
        /// result. Blank lines are skipped and any other unknown first word throws. Crystal Reports
        /// reads sections and fields from a compiled .rpt report rather than from these text lines.
        /// </summary>
        private void Load() {
            if (reportDefinition != null) {
                return;
            }
            Stream stream = GetType().Assembly.GetManifestResourceStream(ResourceName)
                ?? throw new InvalidOperationException("No embedded report " + ResourceName + " in " + GetType().Assembly.GetName().Name);
            ReportDefinition report = new ReportDefinition();
            DataDefinition data = new DataDefinition();
            using (StreamReader reader = new StreamReader(stream)) {
                string line;
                while ((line = reader.ReadLine()) != null) {
                    string[] parts = line.Split(' ', 2, StringSplitOptions.TrimEntries);
                    if (parts[0] == "section") {
                        report.Sections.Add(new Section { Name = parts[1] });
                    } else if (parts[0] == "parameter") {
                        data.ParameterFields.Add(new ParameterFieldDefinition { Name = parts[1] });
                    } else if (parts[0] != "") {
                        throw new InvalidDataException("Unknown report line in " + ResourceName + ": " + line);
                    }
                }
            }
            reportDefinition = report;
            dataDefinition = data;
        }
    }

    public class ReportClass : ReportDocument {
    }
}

namespace CrystalDecisions.ReportSource {
    using CrystalDecisions.CrystalReports.Engine;

    public interface ICachedReport {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }

    public class RequestContext {
    }
}
