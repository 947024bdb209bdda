// Posts the sign-in forms as the controllers read them: passwords RSA-encrypted (PKCS#1 v1.5) with the
// server's public key (data-key on the form), in hex; the anti-forgery token of the page goes along.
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
    var body = new URLSearchParams();
    body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
    Array.from(form.elements).forEach(function (el) {
      if (el.name) body.append(el.name, passwords.indexOf(el.name) >= 0 ? encrypt(form.getAttribute('data-key'), el.value) : el.value);
    });
    fetch(url, { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); }).then(function (res) {
      document.getElementById('message').textContent = res.message || res.msg ||
        (res.errors || []).map(function (e) { return e.id + ': ' + e.msg; }).join('; ');
      if (res.success) done(res);
    });
  };
}
