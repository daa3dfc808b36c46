/*
 * Holds the version constant that new AssignmentTemplateData objects record.
 */
using System;

namespace MinoDex.Model
{
    public class ModelVersion
    {
        public const string Version = "2.9.1-dev.39";
    }
}
