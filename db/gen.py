#!/usr/bin/env python3
# Writes db/schema.sql and db/procs.sql from the [Table]/[Column]/[Function]/[Parameter] attributes in src/, and from
# the EXEC text the helpers send by position. Usage: python3 db/gen.py [repo]   (db/logic.sql replaces the procedures with logic)
import os, re, sys

repo = sys.argv[1] if len(sys.argv) > 1 else '.'
src = os.path.join(repo, 'src')

def strip_comments(t):
    out, i, n = [], 0, len(t)
    while i < n:
        c = t[i]
        if c == '"' or (c == '@' and i + 1 < n and t[i+1] == '"'):
            j = i + (2 if c == '@' else 1)
            verb = c == '@'
            while j < n:
                if verb:
                    if t[j] == '"' and j + 1 < n and t[j+1] == '"': j += 2; continue
                    if t[j] == '"': break
                else:
                    if t[j] == '\\': j += 2; continue
                    if t[j] == '"' or t[j] == '\n': break
                j += 1
            out.append(t[i:j+1]); i = j + 1
        elif c == "'" :
            j = i + 1
            while j < n and t[j] != "'":
                j += 2 if t[j] == '\\' else 1
            out.append(t[i:j+1]); i = j + 1
        elif t.startswith('//', i):
            j = t.find('\n', i); j = n if j < 0 else j
            i = j
        elif t.startswith('/*', i):
            j = t.find('*/', i + 2); j = n if j < 0 else j + 2
            out.append(' '); i = j
        else:
            out.append(c); i += 1
    return ''.join(out)

def match_paren(t, i, o='(', c=')'):
    d = 0
    for j in range(i, len(t)):
        if t[j] == o: d += 1
        elif t[j] == c:
            d -= 1
            if d == 0: return j
    return len(t) - 1

def split_top(s):
    parts, d, st = [], 0, 0
    for i, ch in enumerate(s):
        if ch in '(<[': d += 1
        elif ch in ')>]': d -= 1
        elif ch == ',' and d == 0: parts.append(s[st:i]); st = i + 1
    if s[st:].strip(): parts.append(s[st:])
    return parts

def attr_args(s):
    a = {}
    for m in re.finditer(r'(\w+)\s*=\s*("(?:[^"\\]|\\.)*"|[\w\.]+)', s):
        a[m.group(1)] = m.group(2).strip('"')
    for m in re.finditer(r'(\w+)\s*=\s*@("[^"]*")', s):
        a[m.group(1)] = m.group(2).strip('"')
    return a

classes = {}   # name -> {'table':..., 'cols': [(name, dbtype, cstype, pk, gen)]}
functions = []  # (name, method, params[(name, dbtype, cstype, ref)], rettype, composable)

def cls(name):
    return classes.setdefault(name, {'table': None, 'cols': [], 'names': set()})

for root, dirs, files in os.walk(src):
    if '/bin' in root or '/obj' in root: continue
    for f in files:
        if not f.endswith('.cs'): continue
        t = strip_comments(open(os.path.join(root, f), encoding='utf-8-sig', errors='replace').read())
        decls = [(m.start(), m.group(1)) for m in re.finditer(r'\bclass\s+(\w+)', t)]
        # class bodies by brace depth, skipping strings
        depth, stack, opens, spans = 0, [], {}, []
        i = 0
        while i < len(t):
            ch = t[i]
            if ch == '"' or ch == "'":
                verb = ch == '"' and i > 0 and t[i-1] == '@'
                j = i + 1
                while j < len(t) and t[j] != ch:
                    if t[j] == '\\' and not verb: j += 1
                    elif verb and t[j] == '"' and j + 1 < len(t) and t[j+1] == '"': j += 1
                    j += 1
                i = j + 1; continue
            if ch == '{': stack.append(i)
            elif ch == '}' and stack: spans.append((stack.pop(), i))
            i += 1
        spans.sort()
        bodies = []
        for p0, n in decls:
            b = next(((a, z) for (a, z) in spans if a > p0), None)
            if b: bodies.append((b[0], b[1], n))
        def prev_class(pos):
            c, best = None, -1
            for a, z, n in bodies:
                if a < pos < z and a > best: c, best = n, a
            return c
        def next_class(pos):
            for p, n in decls:
                if p > pos: return n
        for m in re.finditer(r'[\[,]\s*(?:global::)?(?:System\.Data\.Linq\.Mapping\.)?(Table|Column|Function)(?:Attribute)?\s*\(', t):
            kind = m.group(1)
            op = m.end() - 1
            cp = match_paren(t, op)
            args = attr_args(t[op+1:cp])
            if kind == 'Table':
                c = next_class(m.start())
                if c and 'Name' in args: cls(c)['table'] = args['Name'].replace('dbo.', '')
            elif kind == 'Column':
                rest = t[cp+1:cp+600]
                mm = re.search(r'^[^\]]*\]\s*(?:\[[^\]]*\]\s*)*(?:(?:public|private|internal|protected|virtual|override|new|static)\s+)+([\w\.<>\?\[\], :]+?)\s+(\w+)\s*(?:\{|;|=)', rest)
                if not mm: continue
                c = prev_class(m.start())
                if not c: continue
                name = args.get('Name', mm.group(2)).strip('[]')
                k = cls(c)
                if name.lower() in k['names']: continue
                k['names'].add(name.lower())
                k['cols'].append((name, args.get('DbType'), mm.group(1).strip(), args.get('IsPrimaryKey') == 'true', args.get('IsDbGenerated') == 'true'))
            else:
                rest = t[cp+1:cp+200000]
                mm = re.search(r'^[^\]]*\]\s*(?:\[[^\]]*\]\s*)*(?:(?:public|private|internal|protected|virtual|static)\s+)+([\w\.<>\?\[\], :]+?)\s+(\w+)\s*\(', rest)
                if not mm: continue
                po = cp + 1 + mm.end() - 1
                pc = match_paren(t, po)
                params = []
                for p in split_top(t[po+1:pc]):
                    p = ' '.join(p.split())
                    pa = {}
                    am = re.match(r'\[\s*(?:global::)?(?:System\.Data\.Linq\.Mapping\.)?Parameter(?:Attribute)?\s*\(', p)
                    if am:
                        e = match_paren(p, am.end() - 1)
                        pa = attr_args(p[am.end():e])
                        p = p[match_paren(p, 0, '[', ']') + 1:].strip()
                    ref = bool(re.match(r'(ref|out)\s', p))
                    p = re.sub(r'^(ref|out)\s+', '', p)
                    pm = re.match(r'(.+?)\s+(\w+)$', p)
                    if not pm: continue
                    params.append((pa.get('Name', pm.group(2)), pa.get('DbType'), pm.group(1), ref))
                functions.append((args['Name'].replace('dbo.', ''), mm.group(2), params, mm.group(1), args.get('IsComposable') == 'true'))

def cs_dbtype(cs):
    cs = cs.replace('System.', '').replace('Nullable<', '').replace('>', '').replace('?', '').strip()
    return {'Guid': 'UniqueIdentifier', 'int': 'Int', 'Int32': 'Int', 'string': 'NVarChar(MAX)', 'String': 'NVarChar(MAX)',
            'DateTime': 'DateTime', 'decimal': 'Decimal(18,4)', 'Decimal': 'Decimal(18,4)', 'double': 'Float', 'Double': 'Float',
            'bool': 'Bit', 'Boolean': 'Bit', 'byte': 'TinyInt', 'Byte': 'TinyInt', 'short': 'SmallInt', 'long': 'BigInt',
            'float': 'Real', 'byte[]': 'VarBinary(MAX)', 'Binary': 'VarBinary(MAX)', 'Data.Linq.Binary': 'VarBinary(MAX)', 'char': 'NChar(1)'}.get(cs, 'NVarChar(MAX)')

def my_type(db, cs):
    if not db: db = cs_dbtype(cs)
    d = db.strip()
    notnull = bool(re.search(r'NOT\s+NULL', d, re.I))
    d = re.sub(r'\s+(NOT\s+)?NULL.*$', '', d, flags=re.I).strip()
    d = re.sub(r'\s+IDENTITY.*$', '', d, flags=re.I)
    m = re.match(r'(\w+)\s*(?:\(\s*([^)]*)\))?', d)
    b, arg = m.group(1).lower(), (m.group(2) or '').strip()
    if b == 'uniqueidentifier': t = 'CHAR(36)'
    elif b in ('nvarchar', 'varchar', 'nchar', 'char'):
        t = 'LONGTEXT' if arg.upper() == 'MAX' or not arg else ('VARCHAR(%s)' % arg if int(arg) <= 4000 else 'LONGTEXT')
    elif b in ('ntext', 'text', 'xml'): t = 'LONGTEXT'
    elif b == 'int': t = 'INT'
    elif b == 'smallint': t = 'SMALLINT'
    elif b == 'bigint': t = 'BIGINT'
    elif b == 'tinyint': t = 'TINYINT UNSIGNED'
    elif b == 'bit': t = 'TINYINT(1)'
    elif b in ('decimal', 'numeric'): t = 'DECIMAL(%s)' % (arg or '18,0')
    elif b in ('money', 'smallmoney'): t = 'DECIMAL(19,4)'
    elif b == 'float': t = 'DOUBLE'
    elif b == 'real': t = 'FLOAT'
    elif b in ('datetime', 'datetime2', 'smalldatetime', 'datetimeoffset'): t = 'DATETIME(3)'
    elif b == 'date': t = 'DATE'
    elif b == 'time': t = 'TIME(3)'
    elif b in ('varbinary', 'binary', 'image', 'timestamp', 'rowversion'): t = 'LONGBLOB'
    else: t = 'LONGTEXT'
    return t, notnull

def null_default(t):
    if t.startswith(('INT', 'SMALLINT', 'BIGINT', 'TINYINT', 'DECIMAL', 'DOUBLE', 'FLOAT')): return '0'
    if t.startswith('CHAR(36)'): return "'00000000-0000-0000-0000-000000000000'"
    if t.startswith('DATETIME'): return 'NOW(3)'
    if t.startswith('LONGBLOB'): return "''"
    return "''"

# procedures called by position from SQL text in the helpers
declared = {f[0].lower() for f in functions}
for root, dirs, files in os.walk(src):
    for f in files:
        if not f.endswith('.cs'): continue
        for m in re.finditer(r'EXEC \[dbo\]\.\[(\w+)\] (@\w+(?:\s*,\s*@\w+)*)', open(os.path.join(root, f), encoding='utf-8-sig', errors='replace').read()):
            if m.group(1).lower() in declared: continue
            declared.add(m.group(1).lower())
            functions.append((m.group(1), m.group(1), [(n.strip()[1:], None, '', False) for n in m.group(2).split(',')], 'int', False))

# classes the data contexts query as Table<T>
used = set()
for root, dirs, files in os.walk(os.path.join(src, 'Models')):
    for f in files:
        if f.endswith('.cs'): used.update(re.findall(r'Table<(?:\w+\.)*(\w+)>', open(os.path.join(root, f), encoding='utf-8-sig', errors='replace').read()))

# tables: union of the columns of every class mapped to the same name
tables, views = {}, {}
for cname, c in sorted(classes.items()):
    if not c['table'] or not (c['cols'] or cname in used): continue
    dest = views if c['table'].lower().startswith('vw_') else tables
    key = c['table'].lower()
    ent = dest.setdefault(key, {'name': c['table'], 'cols': [], 'names': {}})
    for col in c['cols']:
        if col[0].lower() in ent['names']:
            i = ent['names'][col[0].lower()]
            if col[3] and not ent['cols'][i][3]: ent['cols'][i] = col
            continue
        ent['names'][col[0].lower()] = len(ent['cols'])
        ent['cols'].append(col)

RESERVED = set('''table column type mode model sql key order group index select from where value values int default
range condition desc asc read write check primary references user usage interval match option schema status'''.split())
def q(n): return '`%s`' % n if (n.lower() in RESERVED or not re.match(r'^[A-Za-z_]\w*$', n)) else n

crud0 = re.compile(r'^spl_(\w+)_(INSERT|UPDATE)$', re.I)
audit = [('lActive', 'Int NOT NULL'), ('lDeleted', 'Int NOT NULL'), ('lApproved', 'Int NOT NULL'), ('lAdded', 'Int NOT NULL'),
         ('nAddFacilityUID', 'UniqueIdentifier'), ('nAddUserUID', 'UniqueIdentifier'), ('tAddTime', 'DateTime'),
         ('nUpdateFacilityUID', 'UniqueIdentifier'), ('nUpdateUserUID', 'UniqueIdentifier'), ('tUpdateTime', 'DateTime'),
         ('tMobileTime', 'DateTime'), ('tSystemUpdateTime', 'DateTime'), ('nImportUID', 'UniqueIdentifier')]
for (name, method, params, ret, comp) in sorted(functions, key=lambda f: f[0].upper().endswith('INSERT')):
    m = crud0.match(name)
    if not m or m.group(1).lower() in tables or not params: continue
    ent = {'name': m.group(1), 'cols': [], 'names': {}}
    keyp = params[0] if m.group(2).upper() == 'UPDATE' else ([p for p in params if p[3]] or params)[-1]
    for (n, db, cs, pk) in [keyp[:3] + (True,)] + [p for p in params if p is not keyp] + [(a, b, '', False) for (a, b) in audit]:
        if n.lower() in ent['names']: continue
        ent['names'][n.lower()] = len(ent['cols'])
        ent['cols'].append((n, db, cs, pk, False))
    tables[m.group(1).lower()] = ent

def table_cols(ent):
    out = []
    for (n, db, cs, pk, gen) in ent['cols']:
        t, nn = my_type(db, cs)
        out.append((n, t, nn or pk, pk, gen))
    # keep within MariaDB's 65535-byte row limit
    size = sum((int(re.search(r'\d+', t).group()) * 4 if t.startswith('VARCHAR') else 40) for (_, t, _, _, _) in out)
    if size > 60000:
        out = [(n, ('TEXT' if t.startswith('VARCHAR') and int(re.search(r'\d+', t).group()) >= 100 else t), nn, pk, gen) for (n, t, nn, pk, gen) in out]
    return out

schema = ['-- Tables and views mapped by the [Table]/[Column] attributes of src/Models (generated).', 'SET sql_mode = CONCAT(@@sql_mode, \',PIPES_AS_CONCAT\');']
tcols = {}
for key, ent in sorted(tables.items()):
    cols = table_cols(ent)
    tcols[key] = cols
    lines = []
    for (n, t, nn, pk, gen) in cols:
        d = '' if pk or not nn or gen else ' DEFAULT ' + ('CURRENT_TIMESTAMP(3)' if t.startswith('DATETIME') else null_default(t))
        lines.append('  %s %s%s%s%s' % (q(n), t, ' NOT NULL' if nn else ' NULL', d, ' AUTO_INCREMENT' if gen and t in ('INT', 'BIGINT') else ''))
    pks = [n for (n, t, nn, pk, gen) in cols if pk]
    if pks: lines.append('  PRIMARY KEY (%s)' % ', '.join(q(p) for p in pks))
    schema.append('CREATE TABLE %s (\n%s\n) ENGINE=InnoDB ROW_FORMAT=DYNAMIC;' % (q(ent['name']), ',\n'.join(lines)))
for key, ent in sorted(views.items()):
    base = key[3:]
    cand = [k for k in tcols if base.startswith(k) or base.startswith(k.rstrip('s'))]
    cand.sort(key=len, reverse=True)
    cols = table_cols(ent)
    if not ent['cols']:
        schema.append('CREATE VIEW %s AS SELECT NULL AS EMPTY FROM DUAL WHERE 1 = 0;' % q(ent['name']))
        continue
    if not cand:
        # no base table: the view stands on a work table of its name
        wname = ent['name'][3:]
        tcols[wname.lower()] = cols
        schema.append('CREATE TABLE %s (\n%s\n) ENGINE=InnoDB;' % (q(wname), ',\n'.join('  %s %s NULL' % (q(n), t) for (n, t, nn, pk, gen) in cols)))
        cand = [wname.lower()]
        tables[wname.lower()] = {'name': wname, 'cols': []}
    b = cand[0]
    have = {n.lower() for (n, _, _, _, _) in tcols[b]}
    # a column the base lacks comes from a table whose key the base holds
    joins, jcol = [], {}
    for (n, t, _, _, _) in cols:
        if n.lower() in have: continue
        for k2, c2 in sorted(tcols.items()):
            p2 = [x[0] for x in c2 if x[3]]
            if k2 == b or len(p2) != 1 or p2[0].lower() not in have or n.lower() not in {x[0].lower() for x in c2}: continue
            al = 'j%d' % ([j[0] for j in joins].index(k2) if k2 in [j[0] for j in joins] else len(joins))
            if k2 not in [j[0] for j in joins]: joins.append((k2, 'LEFT JOIN %s %s ON %s.%s = t.%s' % (q(tables[k2]['name']), al, al, q(p2[0]), q(p2[0]))))
            jcol[n.lower()] = '%s.%s' % (al, q(n))
            break
    sel = ['t.%s' % q(n) if n.lower() in have else jcol[n.lower()] if n.lower() in jcol else 'CAST(NULL AS %s) AS %s' % (re.sub(r'TINYINT UNSIGNED|TINYINT\(1\)|^INT|SMALLINT|BIGINT', 'SIGNED', t).replace('VARCHAR', 'CHAR').replace('LONGTEXT', 'CHAR').replace('LONGBLOB', 'BINARY'), q(n)) for (n, t, _, _, _) in cols]
    schema.append('CREATE VIEW %s AS SELECT %s FROM %s t%s;' % (q(ent['name']), ', '.join(sel), q(tables[b]['name']), ''.join(' ' + j[1] for j in joins)))

# procedures
def pdecl(params, ref_inout=True):
    out = []
    for (n, db, cs, ref) in params:
        t, _ = my_type(db, cs)
        if t == 'LONGBLOB': t = 'LONGBLOB'
        out.append('%s %s %s' % ('INOUT' if ref else 'IN', q(n), t))
    out.append('OUT `RETURN_VALUE` INT')
    return ', '.join(out)

def find_table(name):
    return tables.get(name.lower())

def bulk_table(name):
    b = name[6:]
    for k in (b + 's', b[:-1] + 'ies', b):
        if k.lower() in tcols: return k.lower()

def pk_of(key):
    return [n for (n, t, nn, pk, gen) in tcols[key] if pk]

procs = ['-- Procedures the data contexts declare and the models call (generated).', 'DELIMITER $$']
seen = set()
crud = re.compile(r'^spl_(\w+)_(RETRIEVE|LIST|INSERT|UPDATE|DELETE)$', re.I)
result_cols = {}
stubs = []
def typed(name, params):
    m = crud.match(name)
    k = (m.group(1).lower() if m else None) if not name.startswith('Insert') else bulk_table(name)
    if not k or k not in tcols: return params
    cols = {n.lower(): t for (n, t, nn, pk, gen) in tcols[k]}
    back = {'CHAR(36)': 'UniqueIdentifier', 'DOUBLE': 'Float', 'INT': 'Int', 'DATETIME(3)': 'DateTime', 'LONGTEXT': 'NVarChar(MAX)', 'TINYINT(1)': 'Bit'}
    return [(n, db or back.get(cols.get(n.lower(), 'LONGTEXT'), cols.get(n.lower(), '').replace('VARCHAR', 'NVarChar')), cs, ref) for (n, db, cs, ref) in params]

for (name, method, params, ret, comp) in functions:
    params = typed(name, params)
    if name.lower() in seen: continue
    seen.add(name.lower())
    m = crud.match(name)
    body = None
    key = m and m.group(1).lower()
    if m and key in tcols:
        op = m.group(2).upper()
        tn = q(tables[key]['name'])
        cols = {n.lower(): (n, t, nn) for (n, t, nn, pk, gen) in tcols[key]}
        pks = pk_of(key)
        pk = pks[0] if pks else (params[0][0] if params else None)
        live = 'ldeleted' in cols and 'lactive' in cols
        if op == 'RETRIEVE':
            body = 'SELECT t.* FROM %s t WHERE t.%s = %s;' % (tn, q(pk), q(params[0][0]))
        elif op == 'LIST':
            body = 'SELECT t.* FROM %s t%s;' % (tn, (' WHERE IFNULL(%s, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0)' % q(params[0][0])) if live and params else '')
        elif op == 'INSERT':
            keyp = [p for p in params if p[3]]
            kp = keyp[-1][0] if keyp else pk
            names, vals = [q(kp)], [q(kp)]
            for (n, db, cs, ref) in params:
                if ref or n.lower() not in cols or n.lower() == kp.lower(): continue
                c = cols[n.lower()]
                names.append(q(c[0])); vals.append('IFNULL(%s, %s)' % (q(n), null_default(c[1])) if c[2] else q(n))
            pl = {p[0].lower() for p in params}
            for (cn, expr) in (('tAddTime', 'NOW(3)'), ('tUpdateTime', 'NOW(3)'), ('tMobileTime', 'NOW(3)'), ('tSystemUpdateTime', 'NOW(3)'),
                               ('nUpdateUserUID', q('nAddUserUID') if 'naddUseruid'.lower() in pl else None),
                               ('nUpdateFacilityUID', q('nAddFacilityUID') if 'naddfacilityuid' in pl else None)):
                if cn.lower() in cols and cn.lower() not in pl and expr:
                    c = cols[cn.lower()]
                    names.append(q(c[0])); vals.append('IFNULL(%s, %s)' % (expr, null_default(c[1])) if c[2] and not expr.startswith('NOW') else expr)
            body = 'SET %s = UUID();\nINSERT INTO %s (%s) VALUES (%s);' % (q(kp), tn, ', '.join(names), ', '.join(vals))
        elif op == 'UPDATE':
            kp = params[0][0]
            sets = []
            for (n, db, cs, ref) in params[1:]:
                if n.lower() not in cols or n.lower() == pk.lower(): continue
                c = cols[n.lower()]
                sets.append('t.%s = %s' % (q(c[0]), 'IFNULL(%s, t.%s)' % (q(n), q(c[0])) if c[2] else q(n)))
            pl = {p[0].lower() for p in params}
            for cn in ('tUpdateTime', 'tSystemUpdateTime'):
                if cn.lower() in cols and cn.lower() not in pl: sets.append('t.%s = NOW(3)' % q(cols[cn.lower()][0]))
            body = 'UPDATE %s t SET %s WHERE t.%s = %s;' % (tn, ', '.join(sets) or 't.%s = t.%s' % (q(pk), q(pk)), q(pk), q(kp))
        elif op == 'DELETE':
            kp = params[0][0]
            rp = [p for p in params if p[3]]
            rm = q(rp[-1][0]) if rp else '@retMsg'
            refs = []
            skip = re.compile(r'(log|audit|wip|history|^vw_)', re.I)
            for k2, c2 in tcols.items():
                sing = re.sub(r'ies$', 'y', key) if key.endswith('ies') else key.rstrip('s')
                if k2 == key or skip.search(k2) or k2.startswith(sing): continue
                if key == 'callsheetresults' and k2.startswith('point'): continue
                names2 = {n.lower(): n for (n, t, nn, p2, g) in c2}
                p2 = pk_of(k2)
                if pk.lower() in names2 and not (len(p2) == 1 and p2[0].lower() == pk.lower()) and 'ldeleted' in names2:
                    refs.append('EXISTS (SELECT 1 FROM %s r WHERE r.%s = %s AND r.lDeleted = 0)' % (q(tables[k2]['name']), q(names2[pk.lower()]), q(kp)))
            upd = ['t.lDeleted = -1'] if 'ldeleted' in cols else []
            for (n, db, cs, ref) in params[1:]:
                if not ref and n.lower() in cols:
                    c = cols[n.lower()]
                    upd.append('t.%s = %s' % (q(c[0]), 'IFNULL(%s, t.%s)' % (q(n), q(c[0])) if c[2] else q(n)))
            if 'tupdatetime' in cols: upd.append('t.tUpdateTime = NOW(3)')
            body = ('IF NOT EXISTS (SELECT 1 FROM %s t WHERE t.%s = %s) THEN SET %s = 2;\n' % (tn, q(pk), q(kp), rm) +
                    ('ELSEIF %s THEN SET %s = 1;\n' % ('\n  OR '.join(refs), rm) if refs else '') +
                    'ELSE\n  %s\n  SET %s = 0;\nEND IF;' % ('UPDATE %s t SET %s WHERE t.%s = %s;' % (tn, ', '.join(upd), q(pk), q(kp)) if upd else 'DELETE t FROM %s t WHERE t.%s = %s;' % (tn, q(pk), q(kp)), rm))
    bt = name.startswith('Insert') and bulk_table(name)
    if bt:
        cols = {n.lower(): (n, t, nn) for (n, t, nn, pk, gen) in tcols[bt]}
        params = [(n, db or (None if n.lower() not in cols else None), cs, ref) for (n, db, cs, ref) in params]
        params = [(n, db, cs, ref) if db else (n, {'CHAR(36)': 'UniqueIdentifier', 'DOUBLE': 'Float', 'INT': 'Int', 'DATETIME(3)': 'DateTime', 'LONGTEXT': 'NVarChar(MAX)'}.get(cols[n.lower()][1], cols[n.lower()][1].replace('VARCHAR', 'NVarChar')) if n.lower() in cols else 'NVarChar(MAX)', cs, ref) for (n, db, cs, ref) in params]
        names = [cols[n.lower()][0] for (n, db, cs, ref) in params if n.lower() in cols]
        vals = ['IFNULL(%s, %s)' % (q(n), null_default(cols[n.lower()][1])) if cols[n.lower()][2] else q(n) for (n, db, cs, ref) in params if n.lower() in cols]
        pl = {p[0].lower() for p in params}
        for (cn, expr) in (('tAddTime', 'NOW(3)'), ('tUpdateTime', 'NOW(3)'), ('tMobileTime', 'NOW(3)'), ('nUpdateUserUID', 'nAddUserUID'), ('nUpdateFacilityUID', 'nAddFacilityUID')):
            if cn.lower() in cols and cn.lower() not in pl and (expr.startswith('NOW') or expr.lower() in pl):
                names.append(cn); vals.append('IFNULL(%s, %s)' % (expr, null_default(cols[cn.lower()][1])) if cols[cn.lower()][2] and not expr.startswith('NOW') else expr)
        body = 'INSERT INTO %s (%s) VALUES (%s);' % (q(tables[bt]['name']), ', '.join(q(n) for n in names), ', '.join(vals))
    if body is None:
        stubs.append(name)
        rm = re.match(r'(?:System\.Data\.Linq\.)?(ISingleResult|IQueryable)<(?:bravator\.Models\.)?(\w+)>', ret)
        if rm and rm.group(2) in classes:
            cols = [(n, my_type(db, cs)[0]) for (n, db, cs, pk, gen) in classes[rm.group(2)]['cols']]
            body = 'SELECT %s FROM DUAL WHERE 1 = 0;' % ', '.join('CAST(NULL AS %s) AS %s' % (re.sub(r'TINYINT UNSIGNED|TINYINT\(1\)|^INT|SMALLINT|BIGINT', 'SIGNED', t).replace('VARCHAR', 'CHAR').replace('LONGTEXT', 'CHAR').replace('LONGBLOB', 'BINARY'), q(n)) for (n, t) in cols) if cols else 'DO 0;'
        else:
            body = 'DO 0;'
        if comp and not (rm and rm.group(1) == 'IQueryable'):
            t, _ = my_type(None, ret)
            procs.append('CREATE FUNCTION %s(%s) RETURNS %s READS SQL DATA\nRETURN NULL$$' % (q(name), ', '.join('%s %s' % (q(n), my_type(db, cs)[0]) for (n, db, cs, ref) in params), t))
            continue
    procs.append('CREATE PROCEDURE %s(%s)\nBEGIN\nSET `RETURN_VALUE` = 0;\n%s\nEND$$' % (q(name), pdecl(params), body))
procs.append('DELIMITER ;')
open(os.path.join(repo, 'db', 'schema.sql'), 'w').write('\n'.join(schema) + '\n')
open(os.path.join(repo, 'db', 'procs.sql'), 'w').write('\n'.join(procs) + '\n')
sys.stderr.write('%d tables, %d views, %d procedures, %d without a generated body: %s\n' % (len(tcols), len(views), len(seen), len(stubs), ' '.join(stubs)))
