/*
 * Holds, for each named field, a list of pairs that map an original value to its transformation
 * value.
 */
namespace GeneralIntegration
{
    public class TransformationsConfig
    {
        public TransformationsConfig.FieldTransformation[] listFields;
        
        public class FieldTransformation
        {
            public string name;
            public TransformationsConfig.Transformation[] Transformations;
        }

        public class Transformation
        {
            public object originalvalue;
            public object transformationvalue;

            public Transformation()
            {
            }

            /// <summary>
            /// Stores the given pair as passed, with no conversion or null check.
            /// </summary>
            public Transformation(object valor_, object transformacion_)
            {
                originalvalue = valor_;
                transformationvalue = transformacion_;
            }
        }
    }
}
