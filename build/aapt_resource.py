#!/usr/bin/env python3
"""Writes the C# Resource class of an Android project from the R.txt that aapt2 links: usage
aapt_resource.py R.txt Namespace ProjectDir. Ids that the project's checked-in Resource*.cs files
already declare are left to them."""
import os, re, sys

CLASSES = {"attr": "Attribute", "color": "Color", "drawable": "Drawable", "id": "Id", "layout": "Layout",
           "mipmap": "Mipmap", "string": "String", "style": "Style", "xml": "Xml", "dimen": "Dimension",
           "array": "Array", "bool": "Boolean", "integer": "Integer", "anim": "Animation", "raw": "Raw",
           "font": "Font", "menu": "Menu"}

r_txt, namespace, project = sys.argv[1:4]
declared = set()
for folder, dirs, files in os.walk(project):
    dirs[:] = [d for d in dirs if d not in ("bin", "obj")]
    for name in files:
        if name.startswith("Resource") and name.endswith(".cs"):
            declared.update(re.findall(r"\bint\s+(\w+)\s*=", open(os.path.join(folder, name), encoding="utf-8-sig").read()))

types = {}
for line in open(r_txt):
    kind, rtype, name, value = line.split(None, 3)
    if kind != "int" or rtype not in CLASSES:
        continue
    name = name.replace(".", "_")
    if name not in declared:
        types.setdefault(CLASSES[rtype], []).append((name, int(value, 16)))

print("// Written at build time by build/aapt_resource.py from the ids aapt2 assigned; not checked in.")
print("namespace %s\n{\n    public partial class Resource\n    {" % namespace)
for cls, entries in types.items():
    print("        public partial class %s\n        {" % cls)
    for name, value in entries:
        print("            public const int %s = %d;" % (name, value))
    print("        }")
print("    }\n}")
