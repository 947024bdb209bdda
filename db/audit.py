# Regenerates the triggers of db/audit.sql from the CREATE TABLE statements of db/schema.sql: python3 db/audit.py
import re, os
d = os.path.dirname(os.path.abspath(__file__))
s, a = open(d + '/schema.sql').read(), open(d + '/audit.sql').read()
skip = re.compile(r'^(Audit.*|.*(WIP|Wip|Log|Logs|History)|ApiTokens|PackageFields|Guid_Users|UserPreferences|SystemCounters|Workstations|Licenses)$')
stamp = {'nAddFacilityUID', 'nAddUserUID', 'tAddTime', 'nUpdateFacilityUID', 'nUpdateUserUID', 'tUpdateTime', 'tMobileTime', 'tSystemUpdateTime'}
out = [a[:a.index('CREATE OR REPLACE TRIGGER')].rstrip('\n')]
for m in re.finditer(r'CREATE TABLE (\w+) \((.*?)\n\)', s, re.S):
    t, body = m.groups()
    pk = re.search(r'PRIMARY KEY \((\w+)\)', body)
    cols = [l.split() for l in body.split('\n') if l.strip() and not re.match(r'\s*(PRIMARY|KEY|UNIQUE|INDEX|CONSTRAINT)\b', l)]
    if skip.match(t) or not pk or 'nUpdateUserUID' not in [c[0] for c in cols]: continue
    k = pk.group(1)
    cs = [c[0] for c in cols if c[0] != k and c[0] not in stamp and 'Password' not in c[0] and 'BLOB' not in c[1] and 'BINARY' not in c[1]]
    out.append("CREATE OR REPLACE TRIGGER %s_audit AFTER UPDATE ON %s FOR EACH ROW IF audit_on() THEN CALL audit_row('%s',CONCAT('%s=',UPPER(NEW.%s)),NEW.nUpdateUserUID,NEW.nUpdateFacilityUID,'%s',JSON_ARRAY(%s),JSON_ARRAY(%s)); END IF$$"
               % (t, t, t, k, k, ','.join(cs), ','.join('OLD.' + c for c in cs), ','.join('NEW.' + c for c in cs)))
out.append('DELIMITER ;\n')
open(d + '/audit.sql', 'w').write('\n'.join(out))
