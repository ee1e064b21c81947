// Stand-in for Refly, a helper that builds System.CodeDom trees from declarations: namespaces with imports,
// classes with a base class, fields, properties and constructors, and the expressions their bodies use. Each
// declaration turns into the matching System.CodeDom object, so any CodeDomProvider can write or compile it.
// A name conformer adjusts the names of fields (camel case) and properties (capitalised) as they are added.
using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Refly.CodeDom.Expressions;

namespace Refly
{
    public class NameConformer
    {
        public bool Camelize { get; set; }

        public bool Capitalize { get; set; }

        internal NameConformer Clone()
        {
            return new NameConformer { Camelize = Camelize, Capitalize = Capitalize };
        }

        internal string ToFieldName(string name)
        {
            return Camelize && !string.IsNullOrEmpty(name) ? char.ToLowerInvariant(name[0]) + name.Substring(1) : name;
        }

        internal string ToPropertyName(string name)
        {
            return Capitalize && !string.IsNullOrEmpty(name) ? char.ToUpperInvariant(name[0]) + name.Substring(1) : name;
        }
    }
}

namespace Refly.CodeDom
{
    public interface ITypeDeclaration
    {
        CodeTypeReference TypeReference { get; }
    }

    public class TypeTypeDeclaration : ITypeDeclaration
    {
        private readonly Type _type;

        public TypeTypeDeclaration(Type type)
        {
            _type = type;
        }

        public CodeTypeReference TypeReference { get { return new CodeTypeReference(_type); } }
    }

    public class StringTypeDeclaration : ITypeDeclaration
    {
        private readonly string _name;

        public StringTypeDeclaration(string name)
        {
            _name = name;
        }

        public CodeTypeReference TypeReference { get { return new CodeTypeReference(_name); } }
    }

    /// <summary>
    /// The key of each entry NamespaceDeclaration.ToCodeDom returns: the file a class would be written to.
    /// </summary>
    public class FileName
    {
        public FileName(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string ToString() { return Name; }
    }

    /// <summary>
    /// Writes nothing by itself: the caller hands the trees from ToCodeDom to a CodeDomProvider.
    /// </summary>
    public class CodeGenerator
    {
    }

    public class NamespaceDeclaration
    {
        private readonly List<ClassDeclaration> _classes = new List<ClassDeclaration>();

        public NamespaceDeclaration(string name, NameConformer conformer)
        {
            Name = name;
            Conformer = conformer ?? new NameConformer();
            Imports = new StringCollection();
        }

        public string Name { get; private set; }

        public NameConformer Conformer { get; private set; }

        public StringCollection Imports { get; private set; }

        public ClassDeclaration AddClass(string name)
        {
            var declaration = new ClassDeclaration(name, Conformer.Clone());
            _classes.Add(declaration);
            return declaration;
        }

        /// <summary>
        /// One entry per class, each mapping the class's file name to the namespace that holds all the classes.
        /// </summary>
        public IDictionary ToCodeDom()
        {
            var codeNamespace = new CodeNamespace(Name);
            foreach (string import in Imports)
                codeNamespace.Imports.Add(new CodeNamespaceImport(import));
            var files = new Hashtable();
            foreach (ClassDeclaration declaration in _classes)
            {
                codeNamespace.Types.Add(declaration.ToCodeDom());
                files.Add(new FileName(declaration.Name), codeNamespace);
            }
            return files;
        }
    }

    public class ClassDeclaration : ITypeDeclaration
    {
        private readonly List<FieldDeclaration> _fields = new List<FieldDeclaration>();
        private readonly List<PropertyDeclaration> _properties = new List<PropertyDeclaration>();
        private readonly List<ConstructorDeclaration> _constructors = new List<ConstructorDeclaration>();

        internal ClassDeclaration(string name, NameConformer conformer)
        {
            Name = name;
            Conformer = conformer;
        }

        public string Name { get; private set; }

        public NameConformer Conformer { get; private set; }

        public ITypeDeclaration Parent { get; set; }

        public CodeTypeReference TypeReference { get { return new CodeTypeReference(Name); } }

        public ConstructorDeclaration AddConstructor()
        {
            var constructor = new ConstructorDeclaration();
            _constructors.Add(constructor);
            return constructor;
        }

        public FieldDeclaration AddField(Type type, string name)
        {
            return AddField(new TypeTypeDeclaration(type), name);
        }

        public FieldDeclaration AddField(ITypeDeclaration type, string name)
        {
            var field = new FieldDeclaration(type, Conformer.ToFieldName(name));
            _fields.Add(field);
            return field;
        }

        public PropertyDeclaration AddProperty(Type type, string name)
        {
            var property = new PropertyDeclaration(new TypeTypeDeclaration(type), Conformer.ToPropertyName(name));
            _properties.Add(property);
            return property;
        }

        /// <summary>
        /// A property over the field: the getter returns it, the setter assigns it, after refusing null when
        /// checkNonNull is set.
        /// </summary>
        public PropertyDeclaration AddProperty(FieldDeclaration field, string name, bool hasGet, bool hasSet, bool checkNonNull)
        {
            var property = new PropertyDeclaration(field.Type, Conformer.ToPropertyName(name));
            if (hasGet)
                property.Get.Return(Expr.This.Field(field));
            if (hasSet)
            {
                if (checkNonNull)
                    property.Set.Add(new CodeConditionStatement(
                        new CodeBinaryOperatorExpression(new CodePropertySetValueReferenceExpression(), CodeBinaryOperatorType.IdentityEquality, new CodePrimitiveExpression(null)),
                        new CodeThrowExceptionStatement(new CodeObjectCreateExpression(typeof(ArgumentNullException), new CodePrimitiveExpression("value")))));
                property.Set.Add(new CodeAssignStatement(Expr.This.Field(field).ToCodeDom(), new CodePropertySetValueReferenceExpression()));
            }
            _properties.Add(property);
            return property;
        }

        internal CodeTypeDeclaration ToCodeDom()
        {
            var type = new CodeTypeDeclaration(Name) { IsClass = true, TypeAttributes = System.Reflection.TypeAttributes.Public };
            if (Parent != null)
                type.BaseTypes.Add(Parent.TypeReference);
            foreach (FieldDeclaration field in _fields)
                type.Members.Add(new CodeMemberField(field.Type.TypeReference, field.Name) { Attributes = MemberAttributes.Private });
            foreach (ConstructorDeclaration constructor in _constructors)
                type.Members.Add(constructor.ToCodeDom());
            foreach (PropertyDeclaration property in _properties)
                type.Members.Add(property.ToCodeDom());
            return type;
        }
    }

    public class FieldDeclaration
    {
        internal FieldDeclaration(ITypeDeclaration type, string name)
        {
            Type = type;
            Name = name;
        }

        public ITypeDeclaration Type { get; private set; }

        public string Name { get; private set; }
    }

    public class ParameterDeclaration
    {
        internal ParameterDeclaration(ITypeDeclaration type, string name)
        {
            Type = type;
            Name = name;
        }

        public ITypeDeclaration Type { get; private set; }

        public string Name { get; private set; }
    }

    public class ParameterDeclarationCollection : List<ParameterDeclaration>
    {
        public ParameterDeclaration Add(Type type, string name)
        {
            return Add(new TypeTypeDeclaration(type), name);
        }

        public ParameterDeclaration Add(ITypeDeclaration type, string name)
        {
            var parameter = new ParameterDeclaration(type, name);
            Add(parameter);
            return parameter;
        }
    }

    public class MethodSignature
    {
        internal MethodSignature()
        {
            Parameters = new ParameterDeclarationCollection();
        }

        public ParameterDeclarationCollection Parameters { get; private set; }
    }

    public class StatementCollection : List<CodeStatement>
    {
        public void AddAssign(Expression left, Expression right)
        {
            Add(new CodeAssignStatement(left.ToCodeDom(), right.ToCodeDom()));
        }

        public void Return(Expression value)
        {
            Add(new CodeMethodReturnStatement(value.ToCodeDom()));
        }
    }

    public class ConstructorDeclaration
    {
        internal ConstructorDeclaration()
        {
            Signature = new MethodSignature();
            Body = new StatementCollection();
            BaseContructorArgs = new List<Expression>();
        }

        public MethodSignature Signature { get; private set; }

        public StatementCollection Body { get; private set; }

        public List<Expression> BaseContructorArgs { get; private set; }

        internal CodeConstructor ToCodeDom()
        {
            var constructor = new CodeConstructor { Attributes = MemberAttributes.Public };
            foreach (ParameterDeclaration parameter in Signature.Parameters)
                constructor.Parameters.Add(new CodeParameterDeclarationExpression(parameter.Type.TypeReference, parameter.Name));
            foreach (Expression argument in BaseContructorArgs)
                constructor.BaseConstructorArgs.Add(argument.ToCodeDom());
            constructor.Statements.AddRange(Body.ToArray());
            return constructor;
        }
    }

    public class PropertyDeclaration
    {
        internal PropertyDeclaration(ITypeDeclaration type, string name)
        {
            Type = type;
            Name = name;
            Get = new StatementCollection();
            Set = new StatementCollection();
        }

        public ITypeDeclaration Type { get; private set; }

        public string Name { get; private set; }

        public StatementCollection Get { get; private set; }

        public StatementCollection Set { get; private set; }

        internal CodeMemberProperty ToCodeDom()
        {
            var property = new CodeMemberProperty
            {
                Name = Name,
                Type = Type.TypeReference,
                Attributes = MemberAttributes.Public | MemberAttributes.Final,
                HasGet = Get.Count > 0,
                HasSet = Set.Count > 0
            };
            property.GetStatements.AddRange(Get.ToArray());
            property.SetStatements.AddRange(Set.ToArray());
            return property;
        }
    }

    public static class Expr
    {
        public static ThisReferenceExpression This
        {
            get { return new ThisReferenceExpression(); }
        }

        public static Expression New(Type type, params Expression[] arguments)
        {
            return New(new TypeTypeDeclaration(type), arguments);
        }

        public static Expression New(ITypeDeclaration type, params Expression[] arguments)
        {
            return new ObjectCreationExpression(type, arguments);
        }

        public static Expression Arg(ParameterDeclaration parameter)
        {
            return new ArgumentReferenceExpression(parameter);
        }

        public static Expression Snippet(string code)
        {
            return new SnippetExpression(code);
        }
    }
}

namespace Refly.CodeDom.Expressions
{
    public abstract class Expression
    {
        public abstract CodeExpression ToCodeDom();
    }

    public class ThisReferenceExpression : Expression
    {
        public Expression Field(FieldDeclaration field)
        {
            return new FieldReferenceExpression(this, field);
        }

        public override CodeExpression ToCodeDom()
        {
            return new CodeThisReferenceExpression();
        }
    }

    public class FieldReferenceExpression : Expression
    {
        private readonly Expression _target;
        private readonly FieldDeclaration _field;

        internal FieldReferenceExpression(Expression target, FieldDeclaration field)
        {
            _target = target;
            _field = field;
        }

        public override CodeExpression ToCodeDom()
        {
            return new CodeFieldReferenceExpression(_target.ToCodeDom(), _field.Name);
        }
    }

    public class ObjectCreationExpression : Expression
    {
        private readonly ITypeDeclaration _type;
        private readonly Expression[] _arguments;

        internal ObjectCreationExpression(ITypeDeclaration type, Expression[] arguments)
        {
            _type = type;
            _arguments = arguments ?? new Expression[0];
        }

        public override CodeExpression ToCodeDom()
        {
            return new CodeObjectCreateExpression(_type.TypeReference, Array.ConvertAll(_arguments, a => a.ToCodeDom()));
        }
    }

    public class ArgumentReferenceExpression : Expression
    {
        private readonly ParameterDeclaration _parameter;

        internal ArgumentReferenceExpression(ParameterDeclaration parameter)
        {
            _parameter = parameter;
        }

        public override CodeExpression ToCodeDom()
        {
            return new CodeArgumentReferenceExpression(_parameter.Name);
        }
    }

    public class SnippetExpression : Expression
    {
        private readonly string _code;

        internal SnippetExpression(string code)
        {
            _code = code;
        }

        public override CodeExpression ToCodeDom()
        {
            return new CodeSnippetExpression(_code);
        }
    }
}
