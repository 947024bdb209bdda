// Posts forms as the controllers read them, with the page's anti-forgery token: the fields of the form (checked
// boxes only), passwords RSA-encrypted (PKCS#1 v1.5) with the server's public key (data-key on the form), in hex;
// multipart when the form has a file input; the JSON answer's message goes into #message (an answer that redirects opens
// the page it redirects to).
function encrypt(hex, text) {
  var n = BigInt('0x' + hex), k = hex.length / 2, data = new TextEncoder().encode(text);
  var pad = new Uint8Array(k - 3 - data.length);
  crypto.getRandomValues(pad);
  var m = '0002' + Array.from(pad, function (b) { return ((b % 255) + 1).toString(16).padStart(2, '0'); }).join('') + '00' +
    Array.from(data, function (b) { return b.toString(16).padStart(2, '0'); }).join('');
  var base = BigInt('0x' + m) % n, e = 65537n, r = 1n;
  while (e > 0n) { if (e & 1n) r = r * base % n; base = base * base % n; e >>= 1n; }
  return r.toString(16).padStart(k * 2, '0');
}
function postForm(form, url, passwords, done) {
  form.onsubmit = function (ev) {
    ev.preventDefault();
    var body = Array.prototype.some.call(form.elements, function (e) { return e.type == 'file'; }) ? new FormData() : new URLSearchParams();
    new FormData(form).forEach(function (v, k) {
      body.append(k, (passwords || []).indexOf(k) >= 0 ? encrypt(form.getAttribute('data-key'), v) : v);
    });
    if (!body.has('__RequestVerificationToken'))
      body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
    fetch(url || location.href, { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) {
      if (r.redirected) { location.href = r.url; return new Promise(function () {}); }
      return r.text();
    }).then(function (t) {
      var res;
      try { res = JSON.parse(t); } catch (e) { res = { success: false, message: t }; }
      document.getElementById('message').textContent = res.message || res.msg || res.error ||
        (res.errors || []).map(function (e) { return e.id + ': ' + e.msg; }).join('; ');
      if (res.success !== false && done) done(res);
    });
  };
}
// Renders records as a table into el; the values of the column named link link to url + value.
function grid(rows, el, link, url) {
  el.innerHTML = '';
  var t = el.appendChild(document.createElement('table')), keys = rows.length ? Object.keys(rows[0]) : [];
  var head = t.insertRow();
  keys.forEach(function (k) { head.appendChild(document.createElement('th')).textContent = k; });
  rows.forEach(function (r) {
    var tr = t.insertRow();
    keys.forEach(function (k) {
      var c = tr.insertCell(), v = r[k] == null ? '' : typeof r[k] == 'object' ? JSON.stringify(r[k]) : String(r[k]);
      if (/^t[A-Z]/.test(k) && /^\d+$/.test(v)) v = new Date(+v).toLocaleString();
      if (k === link && url) { c = c.appendChild(document.createElement('a')); c.href = url + v; }
      c.textContent = v;
    });
  });
}
